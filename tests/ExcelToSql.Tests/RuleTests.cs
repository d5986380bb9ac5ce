/*
 * Tests the template store and the script runner without forms. Templates get sequential string
 * ids, saving replaces a template's maps, search filters by name, a missing id gives null and
 * deleting removes the template. ScriptUtil returns a script's completion value converted to the
 * requested type, or null when that value is undefined.
 */
using System.Collections.Generic;
using System.Linq;
using SqlBuilder.Code;
using SqlBuilder.Model;
using Xunit;

namespace ExcelToSql.Tests
{
    public class RuleTests : UiTest
    {
        [Fact]
        public void StoreAddsUpdatesFindsAndDeletes()
        {
            Assert.Empty(SqlBuilderService.QueryTempLates(""));
            Assert.Equal("1", Seed("人员模板", "select 【a】", "【a】", "0", ""));
            Assert.Equal("2", Seed("订单模板", "select 2"));
            MTempAllInfo info = SqlBuilderService.QueryAllInfo("1");
            Assert.Equal("1", info.SQLMap[0].templateId);
            // Save assigns map ids even though Seed passes none.
            Assert.NotEmpty(info.SQLMap[0].id);
            info.SQLTemplate.template = "select 【b】";
            // A map with an empty id is new, and the whole list replaces the stored one, so the
            // 【a】 map is gone.
            info.SQLMap = new List<MSQLMap> { new MSQLMap { id = "", template = "【b】", excelIndex = "2", script = "" } };
            Assert.Equal("1", SqlBuilderService.Save(info));
            info = SqlBuilderService.QueryAllInfo("1");
            // Template text and map both come back changed: "select 【b】" with 【b】 at index 2.
            Assert.Equal("select 【b】 【b】2", info.SQLTemplate.template + " " + string.Join(",", info.SQLMap.Select(m => m.template + m.excelIndex)));
            Assert.Equal("订单模板", SqlBuilderService.QueryTempLates("订单").Single().name);
            Assert.Null(SqlBuilderService.QueryAllInfo("9"));
            SqlBuilderService.DeleteTempLate("1");
            Assert.Null(SqlBuilderService.QueryAllInfo("1"));
            Assert.Equal("2", SqlBuilderService.QueryTempLates("").Single().id);
        }

        [Fact]
        public void ScriptGivesItsCompletionValue()
        {
            MRowInfo row = new MRowInfo { NowCellValue = "b", Cells = new List<string> { "a", "b" } };
            Dictionary<string, object> values = new Dictionary<string, object> { { "RowInfo", row } };
            Assert.Equal("x", ScriptUtil.Execute<string>("function getcellvalue(){return 'x';} getcellvalue()", values));
            Assert.Equal("a-b", ScriptUtil.Execute<string>("RowInfo.Cells[0] + '-' + RowInfo.NowCellValue", values));
            // A numeric result, 3, is converted to the string "3".
            Assert.Equal("3", ScriptUtil.Execute<string>("1 + 2", values));
            // f() returns undefined, which gives null and not an empty string.
            Assert.Null(ScriptUtil.Execute<string>("function f(){} f()", values));
        }
    }
}
