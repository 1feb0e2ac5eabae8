/*
 * Maps message codes to the strings of the playback window through one shared static dictionary.
 */
using System.Collections.Generic;

namespace EasyNamer.Etc.Record
{
    /// <summary>
    /// 리보코딩 실행 창(wndPlayback)의 메시지, 필터, 제목 문자열
    /// </summary>
    public static class MultiLanguageDef
    {
        /// <summary>
        /// A code missing from the dictionary makes the indexer throw KeyNotFoundException. The
        /// value under NE0099 is a file dialog filter in "description|pattern" form.
        /// </summary>
        public static Dictionary<string, string> DICT_CM = new Dictionary<string, string>()
        {
            { "NE0005", "리보코딩을 실행할 폴더를 선택하세요." },
            { "NE0099", "Record file (*.record)|*.record" },
            { "NE0135", "리보코딩 파일의 버전이 맞지 않습니다." },
            { "NE0138", "리보코딩을 실행할 폴더를 추가해 주세요." },
            { "NE0154", "*.record" },
            { "NE0155", "즐겨찾기에 추가할 리보코딩 파일을 선택해 주세요." },
            { "NE0156", "즐겨찾기는 10개까지만 추가할 수 있습니다." },
            { "NE0157", "즐겨찾기에서 제거할 리보코딩 파일을 선택해 주세요." },
            { "NE0158", "https://howto.example/" },
        };
    }
}
