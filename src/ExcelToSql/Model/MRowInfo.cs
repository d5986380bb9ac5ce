/*
 * Holds a row's cell strings with a current row index, cell index and value.
 */
using System.Collections.Generic;

namespace SqlBuilder.Model
{
    public class MRowInfo
    {
        public int NowCellIndex { get; set; }
        public int NowRowIndex { get; set; }
        public string NowCellValue { get; set; }
        public List<string> Cells { get; set; }
    }
}
