/*
 * Exercises the system-settings business classes against the database and checks the static lookup
 * caches that are read from them. Tests that read a cache first call StartCaches, which fills
 * FieldList, OptionsList and OtherOptionsList from fresh queries. The GridHead test calls
 * StartGridHead, which puts the config document into a private static field before GetInstance
 * runs. Each test makes its own rows under unique texts or a random column id, so reruns against
 * the same database don't meet the rows of earlier runs, and most tests delete those rows at the
 * end. Some checks rely on rows already in the database, such as fixed option ids, areas and the
 * first customer sorts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Allerex.Common.Functions;
using Allerex.SMS.SysOperation;
using Xunit;
using B = Allerex.SMS.BLL;
using M = Allerex.SMS.Model;

namespace Allerex.Tests.SystemSettings
{
    /// <summary>
    /// System settings through the BLL, and the start-up caches of Allerex.SMS.SysOperation filled as the program's start fills them.
    /// </summary>
    public class SystemTests
    {
        /// <summary>
        /// Shared by every test in the class. Random is not thread-safe, so FreshColumn draws from
        /// it under a lock on the same object.
        /// </summary>
        static readonly Random Ids = new Random();
        /// <summary>
        /// Eight hex characters of a new GUID follow the prefix, so an option text added by one run
        /// differs from the texts of every earlier run and passes the duplicate-text check.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        // A column id of its own for each test that adds options, well above the fixed ids of enumclass.cs.
        static int FreshColumn() { lock (Ids) return Ids.Next(100000, 900000); }

        /// <summary>
        /// Fills the three caches in the shape the program's start gives them: only fields with
        /// isfield=1, every option, and every sort together with every business line. Each cache
        /// test calls it first because xUnit sets no order between tests.
        /// </summary>
        static void StartCaches()
        {
            FieldList.GetInstance(new B.sys_field().GetList("isfield=1"));
            OptionsList.GetInstance(new B.sys_options().GetList("").Tables[0]);
            OtherOptionsList.GetInstance(new B.sys_sort().GetList("").Tables[0], new B.sys_biz().GetAllList().Tables[0]);
        }

        // Mono takes Application.StartupPath from the command line, which under the test host names the host's own
        // folder, not this output folder where the build puts Config/FTMS-Config.xml: the document GetInstance
        // loads first is given from here.
        internal static void StartGridHead()
        {
            var doc = new XmlDocument();
            // BaseDirectory is the folder the test assembly was loaded from, where the build
            // copies the config.
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "FTMS-Config.xml"));
            // The field must be set before GetInstance so the instance is built from this
            // document. If the private field is renamed, GetField returns null and this line
            // throws.
            typeof(GridHead).GetField("xmldoc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, doc);
            GridHead.GetInstance();
        }

        /// <summary>
        /// Traces one column from first add to delete. Add refuses a repeated text with 0, and
        /// Update refuses one with false. updateOrderbyID orders the options by their position in a
        /// comma list. Delete refuses the fixed rows.
        /// </summary>
        [Fact]
        public void Options_of_a_column_are_added_renamed_reordered_listed_and_deleted()
        {
            var bll = new B.sys_options();
            int column = FreshColumn();
            string first = Unique("甲");
            // The long Add overload returns the stored model, which keeps the given orderbyid of 5
            // and comes back writable.
            var added = bll.Add(column, first, "c_customer", 25, "sortid", "备注", 5);
            Assert.True(added.optionID > 0);
            Assert.Equal(5, added.orderbyid);
            Assert.True(added.iswrite);

            var model = new M.sys_options { tableid = 25, tablename = "c_customer", columnname = "sortid", columnid = column, optionText = Unique("乙") };
            // The model overload returns only the new id, which the test expects to be higher than
            // the first.
            int second = bll.Add(model);
            Assert.True(second > added.optionID);
            Assert.Equal(0, bll.Add(model));                        // the same text twice in a column is refused

            Assert.False(bll.Update(column, second, first));        // nor may a rename repeat a text of the column
            Assert.True(bll.Update(column, second, "改名"));
            // Position in the list sets the order: second comes first, so sorted by orderbyid the
            // rows read the new name, then first.
            Assert.True(bll.updateOrderbyID(second + "," + added.optionID));
            var rows = bll.GetList("columnid=" + column).Tables[0].Rows.Cast<DataRow>().OrderBy(r => (int)r["orderbyid"]).ToList();
            Assert.Equal(new[] { "改名", first }, rows.Select(r => (string)r["optionText"]));

            Assert.True(bll.Delete(second));
            Assert.False(bll.Delete(8));                            // the fixed options (common state "completed") stay
            // Only the first option is left in the column.
            Assert.Single(bll.GetList("columnid=" + column).Tables[0].Rows);
            // Option 8 still has its text, so the refused delete left that row in place.
            Assert.Equal("已完成", bll.GetList("optionID=8").Tables[0].Rows[0]["optionText"]);
        }

        /// <summary>
        /// Starts the option cache from the database, then changes it in two ways: through a reload
        /// of one column (UpdateOption) and directly (Add, UpdateItem, Delete, AddTableAndOption).
        /// </summary>
        [Fact]
        public void OptionsList_maps_texts_and_ids_and_follows_changes()
        {
            StartCaches();
            int column = FreshColumn();
            // Only the first three rows are compared, so any later sorts in that column don't
            // matter.
            var sorts = OptionsList.GetOptionListByColID(OptionTable.c_customer, (int)E_c_customer.sortid);
            Assert.Equal(new[] { "普通客户", "重点客户", "VIP客户" }, sorts.Rows.Cast<DataRow>().Select(r => (string)r["optionText"]).Take(3));
            // A Text lookup runs from text to id and returns the option id as a string, here "8".
            string id = OptionsList.GetValueOrText(0, (int)E_commom.state, BindComBoBox.SelectType.Text, "已完成");
            Assert.Equal("8", id);
            // A Value lookup runs the other way: id "2" in the check-state column gives its text.
            Assert.Equal("审核通过", OptionsList.GetValueOrText(0, (int)E_commom.checkstate, BindComBoBox.SelectType.Value, "2"));
            // A text that is not in the column gives null, not an empty string.
            Assert.Null(OptionsList.GetValueOrText(0, (int)E_commom.state, BindComBoBox.SelectType.Text, "不在列表"));

            // A new option goes to the database and the cache; a rename and a delete reach the cache.
            var bll = new B.sys_options();
            // Add writes only to the database, and OptionsList.Add copies the new model into the
            // cache.
            var added = bll.Add(column, "一", "c_customer", 25, "sortid", "", 1);
            OptionsList.Add(added);
            // UpdateItem renames only the cached copy, as the check after the reload shows.
            OptionsList.UpdateItem(25, added.optionID, "一改");
            Assert.Equal(added.optionID.ToString(), OptionsList.GetValueOrText(25, column, BindComBoBox.SelectType.Text, "一改"));

            bll.Add(new M.sys_options { tableid = 25, tablename = "c_customer", columnname = "sortid", columnid = column, optionText = "二" });
            OptionsList.UpdateOption(25, column);                   // reloads the column from the database
            // After the reload the first option has its database text again, not the cached
            // rename, which shows UpdateItem never reached the database.
            Assert.Equal(new[] { "一", "二" }, OptionsList.GetOptionListByColID(25, column).Rows.Cast<DataRow>().Select(r => (string)r["optionText"]));

            // The cache held two options after the reload, so removing the first leaves one.
            OptionsList.Delete(25, added.optionID);
            Assert.Single(OptionsList.GetOptionListByColID(25, column).Rows);

            // The random number serves as a table id that no other test uses. The negative option
            // id cannot match the positive ids the database hands out.
            var other = new M.sys_options { optionID = -column, tableid = column, tablename = "t_new", columnname = "c", remark = "", columnid = 1, optionText = "新表", orderbyid = 1, iswrite = true };
            OptionsList.AddTableAndOption(other);
            // A lookup by the string of the negative id finds the text, so AddTableAndOption put
            // both the new table and its option into the cache.
            Assert.Equal("新表", OptionsList.GetValueOrText(column, 1, BindComBoBox.SelectType.Value, (-column).ToString()));
        }

        /// <summary>
        /// Round-trips a custom field through Add, a full Update, the narrower updatefield and a
        /// reorder, checking each step with GetModelList.
        /// </summary>
        [Fact]
        public void Custom_fields_are_added_changed_reordered_listed_and_deleted()
        {
            var bll = new B.sys_field();
            var model = new M.sys_field
            {
                tablename = "vw_customer", tableid = 25, columnName = Unique("f"), columnType = 1, columnText = "自定义",
                columnWidth = 90, columnShow = 1, valueType = 231, isfield = true, orderbyid = 7, remark = "r"
            };
            int id = bll.Add(model);
            Assert.True(id > 0);
            var found = bll.GetModelList("fieldID=" + id).Single();   // the list gives columnType as 文本/字典
            Assert.Equal(1, found.columnType);
            Assert.True(found.isfield);
            // The same row gives the number 1 through GetModelList.
            Assert.Equal("字典", bll.GetList("fieldID=" + id).Rows[0]["columnType"]);

            model.fieldID = id;
            model.columnText = "改名";
            model.isfield = false;
            // Update writes the whole model, so isfield turns from true to false here.
            bll.Update(model);
            Assert.False(bll.GetModelList("fieldID=" + id).Single().isfield);
            // updatefield writes only the type, width and text. The apostrophe checks that such a
            // text is stored and read back unchanged.
            Assert.True(bll.updatefield(new M.sys_field { fieldID = id, columnType = 0, columnWidth = 120, columnText = "它's" }));
            found = bll.GetModelList("fieldID=" + id).Single();
            Assert.Equal(new object[] { 0, 120, "它's" }, new object[] { found.columnType, found.columnWidth, found.columnText });

            // The list holds the new field and field 424, which is already in the database, under
            // table id 25. Position gives orderbyid 1 and 2, and the call returns 2.
            Assert.Equal(2, bll.updateOrderbyID(id + ",424", "25"));
            Assert.Equal(new[] { 1, 2 }, bll.GetModelList("fieldID in (" + id + ",424) order by orderbyid").Select(f => f.orderbyid));

            bll.Delete(id);
            Assert.Empty(bll.GetList("fieldID=" + id).Rows);
        }

        /// <summary>
        /// Reads the field cache for a view, then adds a field to another view and reloads only
        /// that view.
        /// </summary>
        [Fact]
        public void FieldList_gives_the_fields_of_a_table_and_reloads_one()
        {
            StartCaches();
            // StartCaches loads only fields with isfield=1, so sortid must be such a field of
            // vw_customer.
            var customer = FieldList.GetListByTableName(FiledTable.vw_customer);
            Assert.Contains(customer.Rows.Cast<DataRow>(), r => r["columnName"].ToString() == "sortid");
            // Fields are looked up by their id as a string, and the enum value of sortid is used
            // as that id.
            var sort = FieldList.GetFieldModel(FiledTable.vw_customer, ((int)E_c_customer.sortid).ToString());
            Assert.Equal((int)FieldType.字典, sort.columnType);
            Assert.Equal(25, sort.tableid);
            // An id with no field gives null.
            Assert.Null(FieldList.GetFieldModel(FiledTable.vw_customer, "-1"));

            var bll = new B.sys_field();
            int id = bll.Add(new M.sys_field { tablename = "vw_order", tableid = 28, columnName = "x", columnText = "新字段", isfield = true, columnShow = 1 });
            // Update reloads the fields of vw_order from the database, so the new field can be
            // found by its id.
            FieldList.Update(FiledTable.vw_order);
            Assert.Equal("新字段", FieldList.GetFieldModel(FiledTable.vw_order, id.ToString()).columnText);
            bll.Delete(id);
        }

        [Fact]
        public void Sorts_and_business_lines_are_kept_and_areas_read()
        {
            var sorts = new B.sys_sort();
            int top = sorts.Add(new M.sys_sort { name = Unique("类"), parentid = 0, layer = 1, type = 1 });
            int child = sorts.Add(new M.sys_sort { name = "子类", parentid = top, layer = 2, type = 1 });
            // Update returns the number of rows changed, 1 for the child.
            Assert.Equal(1, sorts.Update(new M.sys_sort { sortid = child, name = "子类改", parentid = top, layer = 2 }));
            Assert.Equal("子类改", sorts.GetList("[type]=1 and sortid=" + child).Tables[0].Rows[0]["name"]);
            // Delete reports true even when nothing matched, so the row count below is the real
            // check.
            Assert.True(sorts.Delete(top.ToString(), 0));             // another type's list: nothing goes
            Assert.Equal(2, sorts.GetList("sortid in (" + top + "," + child + ")").Tables[0].Rows.Count);
            Assert.True(sorts.Delete(top.ToString(), 1));             // the sort and the sorts under it
            Assert.Empty(sorts.GetList("sortid in (" + top + "," + child + ")").Tables[0].Rows);

            var biz = new B.sys_biz();
            int bizID = biz.Add(new M.sys_biz { bizName = Unique("业"), description = "说明" });
            biz.Update(new M.sys_biz { bizID = bizID, bizName = "改名业", description = "新说明" });
            Assert.Equal("新说明", biz.GetModel(bizID).description);
            Assert.Equal("新说明", biz.GetModelList("bizID=" + bizID).Single().description);
            Assert.Contains(biz.GetAllList().Tables[0].Rows.Cast<DataRow>(), r => (int)r["bizID"] == bizID && (string)r["bizName"] == "改名业");
            biz.Delete(bizID);
            // GetModel gives null for an id with no row.
            Assert.Null(biz.GetModel(bizID));

            var area = new B.sys_area();
            Assert.Equal("广东省", area.GetProvinceList("code=440000").Rows[0]["name"]);
            // The database holds two cities under that province.
            Assert.Equal(2, area.GetCityList("provinceId=440000").Rows.Count);
            Assert.Equal("南山区", area.GetAreaList("cityId=440300").Tables[0].Rows[0]["name"]);
            // Provinces and cities share one table: parentid is "0" for a province and the
            // province code for a city. ToDictionary throws if two rows share a name.
            var both = area.GetProviceCity("").Rows.Cast<DataRow>().ToDictionary(r => r["name"].ToString(), r => r["parentid"].ToString());
            Assert.Equal("0", both["广东省"]);
            Assert.Equal("440000", both["深圳市"]);
        }

        /// <summary>
        /// GetValue looks up an id or code by name within one list and gives -1 when the name is
        /// not there.
        /// </summary>
        [Fact]
        public void OtherOptionsList_finds_codes_and_ids_by_name()
        {
            StartCaches();
            Assert.Equal(440000, OtherOptionsList.GetValue(OtherOptionsField.sys_province, "广东省"));
            // Cities are found through the province list too.
            Assert.Equal(440300, OtherOptionsList.GetValue(OtherOptionsField.sys_province, "深圳市"));
            Assert.Equal(1, OtherOptionsList.GetValue(OtherOptionsField.sys_biz, "IT"));
            Assert.Equal(2, OtherOptionsList.GetValue(OtherOptionsField.sys_sort, "软件产品"));
            Assert.Equal(5, OtherOptionsList.GetValue(OtherOptionsField.sys_note, "节日祝福"));
            // The same note text under sys_note1 gives -1, so each list is searched on its own.
            Assert.Equal(-1, OtherOptionsList.GetValue(OtherOptionsField.sys_note1, "节日祝福"));
            Assert.Equal(-1, OtherOptionsList.GetValue(OtherOptionsField.sys_biz, "没有"));

            var biz = new B.sys_biz();
            string name = Unique("业");
            int bizID = biz.Add(new M.sys_biz { bizName = name });
            // Update reloads only the business lines from the database, so the new name can be
            // found.
            OtherOptionsList.Update(OtherOptionsField.sys_biz);
            Assert.Equal(bizID, OtherOptionsList.GetValue(OtherOptionsField.sys_biz, name));
            biz.Delete(bizID);
        }

        [Fact]
        public void GridHead_gives_the_columns_of_a_view_from_the_config()
        {
            StartGridHead();
            var shown = GridHead.GetGridHeadSet(GridTable.vw_customer);
            // The order is read as ints so that the checks below compare numbers. With orderbyid 2
            // and 10, a text sort would put 10 first.
            var order = shown.Select(r => (int)r["orderbyid"]).ToList();
            Assert.True(order.IndexOf(2) < order.IndexOf(10));        // sorted as numbers, not as text
            Assert.Equal(order.OrderBy(o => o), order);
            // The shown column names are joined with commas in that order.
            Assert.StartsWith("custname,shortname,contactman,", GridHead.GetSelectHeadList(GridTable.vw_customer));
            Assert.Contains(GridHead.GetGridHeadSetNo(GridTable.vw_customer), r => (string)r["columnName"] == "custid");

            var sort = GridHead.GetFieldModel(GridTable.vw_customer, (int)E_c_customer.sortid);
            // sortid has columnShow 0 but is still found by its field id.
            Assert.Equal(new object[] { "sortid", (int)FieldType.字典, (int)field.Int, 0 },
                new object[] { sort.columnName, sort.columnType, sort.valueType, sort.columnShow });
            // The string overload also takes the field id.
            Assert.Equal("custname", GridHead.GetFieldModel(GridTable.vw_customer, "2502").columnName);
            // A view with no entry in the config gives null.
            Assert.Null(GridHead.GetGridHeadTable(GridTable.vw_aim));

            // CloumnDT pairs each field name with the text shown for it.
            var export = GridHead.CloumnDT(GridTable.vw_product);
            Assert.Equal("产品名称", export.Single(f => f._FieldName == "product")._FieldChina);
        }

        /// <summary>
        /// Checks which operators the comparison table offers: only "=" for a dictionary field, "="
        /// and "like" for text, six operators for Int, and null for datetime.
        /// </summary>
        [Fact]
        public void CompareFieldType_offers_operators_by_field_kind()
        {
            var compare = new CompareFieldType();
            string[] Values(DataTable t) => t.Rows.Cast<DataRow>().Select(r => (string)r["Value"]).ToArray();
            Assert.Equal(new[] { "=" }, Values(compare.CompareTable(field.nvarchar, (int)FieldType.字典)));
            Assert.Equal(new[] { "=", "like" }, Values(compare.CompareTable(field.nvarchar, (int)FieldType.文本)));
            Assert.Equal(new[] { "=", ">", ">=", "<", "<=", "<>" }, Values(compare.CompareTable(field.Int, 0)));
            Assert.Null(compare.CompareTable(field.datetime, 0));
        }
    }
}
