/*
 * Gives each form and panel contract a small WinForms implementation and checks, through interface
 * references only, how the shell drives them. ListForm fills a list with two rows per table and
 * builds query clauses from its foreign key and search box. FindForm takes its clauses from an
 * attached FindPanel, whose DoSearch reloads the parent form and whose export writes rows to a
 * temp file. Filler copies values between a dictionary and child controls by control name.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Base.Forms;
using Bo.Common;
using Bo.Forms.Common;
using EvnoLix.Common.DMN;
using EvnoLix.Common.SRV;
using MelreNo.Forms.Common;
using Xunit;

namespace Base.Forms.Tests {
    // The application's side: forms and panels that implement the contracts.
    class DocForm : Form, IAjFormDoc {
        public string Title { get { return Text; } set { Text = value; } }
        public RightInfo CurrentModule { get; set; }
        public IRight RightInfo { get { return CurrentModule; } }
        public void InitData() { }
        public void ShowDoc() { Show(); }
        public void UpdateData() { }
    }

    class Part : DMNBase { public string Name; }

    class PartsPanel : Example.EditPanel, IAJUCEditList {
        public readonly ListBox Parts = new ListBox();
        public PartsPanel() { Controls.Add(Parts); }
        /// <summary>
        /// Cast throws InvalidCastException if any item is not a DMNBase, so only records the
        /// caller put in come back, in list order.
        /// </summary>
        public List<DMNBase> GetList() { return Parts.Items.Cast<DMNBase>().ToList(); }
    }

    class ListForm : DocForm, IListBase {
        public readonly ListBox Rows = new ListBox();
        public readonly TextBox Search = new TextBox { Name = "LOT_BODY" };
        string fkName;
        public ListForm() { Controls.Add(Rows); Controls.Add(Search); }
        public string FK { get; set; }
        public string FindName { get; set; }
        /// <summary>
        /// Adds a foreign-key clause only when LoadData got a non-null fkName, and a search clause
        /// only when the box has text; with neither, the list is empty.
        /// </summary>
        public virtual List<FindEntity> AddWhereList {
            get {
                var where = new List<FindEntity>();
                if (fkName != null) where.Add(new FindEntity { FieldName = fkName, Value = FK });
                if (Search.Text != "") where.Add(new FindEntity { FieldName = Search.Name, Value = Search.Text });
                return where;
            }
        }
        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public string SelectedPK { get { return (string)Rows.SelectedItem; } }
        public void LoadData(string tableName) { LoadData(tableName, null, null); }
        public void LoadData(string tableName, string fkName, string fkValue) {
            // Tag keeps the table name, which callers read back through the select contract.
            Tag = tableName;
            this.fkName = fkName;
            FK = fkValue;
            Rows.Items.Clear();
            // Each load lists two rows, tableName-1 and tableName-2, and selects the last, so
            // loading "Lot" selects "Lot-2".
            Rows.Items.AddRange(new object[] { tableName + "-1", tableName + "-2" });
            Rows.SelectedIndex = Rows.Items.Count - 1;
        }
    }

    class FindPanel : UserControl, IAJUCFind {
        public string FindName { get; set; }
        public string FindFields { get; set; }
        public string CommandId { get; set; }
        public void InitData() {
            // FindFields must be set before this runs; each comma-separated name is trimmed, so
            // "LOT_BODY, LOT_LOT" makes boxes named LOT_BODY and LOT_LOT.
            foreach (var field in FindFields.Split(','))
                Controls.Add(new TextBox { Name = field.Trim() });
        }
        public List<FindEntity> AddWhere {
            get {
                // Only boxes with text become clauses, in the order they were added.
                return Controls.OfType<TextBox>().Where(t => t.Text != "")
                    .Select(t => new FindEntity { FieldName = t.Name, Value = t.Text }).ToList();
            }
        }
        /// <summary>
        /// Casts ParentForm to IListBase, so the panel must sit on such a form before searching; it
        /// reloads the table named by FindName.
        /// </summary>
        public void DoSearch() { ((IListBase)ParentForm).LoadData(FindName); }
        public void DoExportExcel(DataTable dt) {
            // Writes one tab-joined line per row, with no header row, to FindName.xls in the temp
            // folder, replacing any earlier file.
            File.WriteAllLines(Path.Combine(Path.GetTempPath(), FindName + ".xls"),
                dt.Rows.Cast<DataRow>().Select(r => string.Join("\t", r.ItemArray)));
        }
    }

    class FindForm : ListForm, IFormFind {
        IAJUCFind ucFind;
        /// <summary>
        /// The setter also adds the panel to this form's controls, which gives DoSearch its
        /// ParentForm.
        /// </summary>
        public IAJUCFind UCFind { get { return ucFind; } set { ucFind = value; Controls.Add((Control)value); } }
        /// <summary>
        /// Replaces the foreign-key and search clauses of ListForm with the panel's clauses.
        /// </summary>
        public override List<FindEntity> AddWhereList { get { return UCFind.AddWhere; } }
    }

    class Filler : IAjZxrw {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public void Load(Control conParent) {
            // Each child's Name must be a key in Values, else the indexer throws
            // KeyNotFoundException.
            foreach (Control c in conParent.Controls) c.Text = Values[c.Name];
        }
        public void UpdateData(Control conParent) {
            // Adds or overwrites one entry per child, keyed by its Name.
            foreach (Control c in conParent.Controls) Values[c.Name] = c.Text;
        }
    }

    // The shell's side: it reaches each form only through the contracts.
    public class ContractTests {
        [Fact]
        public void EditFormHandsRecordAndStateToItsPanel() {
            IAjFormEdit form = new Example.EditForm();
            // Finds the panel by interface among the form's own controls; Single throws unless
            // exactly one matches.
            IAJUCEditBase panel = ((Control)form).Controls.OfType<IAJUCEditBase>().Single();
            form.LoadData("1", "Modify");
            Assert.Equal("1", panel.PK);
            Assert.Equal(DataAction.Modify, panel.Action);
            Assert.False(panel.PKBindMode);
            // Record "1" binds to "Bolt", so the name check passes.
            Assert.True(panel.Validate());
            form.LoadData("2", "Add", true);
            Assert.Equal("2", panel.PK);
            Assert.Equal(DataAction.Add, panel.Action);
            Assert.True(panel.PKBindMode);
            panel.Clear();
            // After Clear the box is empty, so the check fails and sets a message.
            Assert.False(panel.Validate());
            Assert.NotNull(panel.ValidateMessage);
        }

        [Fact]
        public void EditListHandsBackTheCallersRecords() {
            var panel = new PartsPanel();
            panel.Parts.Items.AddRange(new object[] { new Part { Name = "Bolt" }, new Part { Name = "Nut" } });
            IAJUCEditList list = panel;
            Assert.Equal(new[] { "Bolt", "Nut" }, list.GetList().Cast<Part>().Select(p => p.Name));
        }

        [Fact]
        public void DocumentGivesItsModuleBackAsItsRights() {
            IAjFormDoc doc = new DocForm();
            var module = new RightInfo();
            doc.Title = "2001-修改";
            doc.CurrentModule = module;
            Assert.Equal("2001-修改", ((Form)doc).Text);
            Assert.Same(module, doc.RightInfo);
        }

        [Fact]
        public void ListLoadsTableWithItsForeignKeyAndSelects() {
            IListBase list = new ListForm();
            list.LoadData("Lot");
            // No foreign key and an empty search box give no clauses.
            Assert.Empty(list.AddWhereList);
            list.LoadData("Lot", "Body_PK", "42");
            ((Control)list).Controls["LOT_BODY"].Text = "B-9";
            Assert.Equal(new[] { "Body_PK=42", "LOT_BODY=B-9" }, list.AddWhereList.Select(w => w.FieldName + "=" + w.Value));
            IListSelect select = list;
            Assert.Equal("Lot-2", select.SelectedPK);
            Assert.Equal("Lot", select.Tag);
        }

        [Fact]
        public void FindFormSearchesThroughItsPanel() {
            // The object initializer runs the UCFind setter, which attaches the panel before
            // DoSearch needs its parent form.
            IFormFind form = new FindForm { UCFind = new FindPanel { FindName = "Lot" } };
            form.UCFind.FindFields = "LOT_BODY, LOT_LOT";
            form.UCFind.InitData();
            var boxes = ((Control)form.UCFind).Controls;
            boxes["LOT_BODY"].Text = "B-9";
            boxes["LOT_LOT"].Text = "L-1";
            Assert.Equal(new[] { "LOT_BODY=B-9", "LOT_LOT=L-1" }, form.AddWhereList.Select(w => w.FieldName + "=" + w.Value));
            form.UCFind.DoSearch();
            // DoSearch reloaded "Lot" on the parent form, which selects its second row.
            Assert.Equal("Lot-2", form.SelectedPK);
            var dt = new DataTable();
            dt.Columns.Add("LOT_BODY");
            dt.Columns.Add("LOT_LOT");
            dt.Rows.Add("B-9", "L-1");
            dt.Rows.Add("B-9", "L-2");
            form.UCFind.DoExportExcel(dt);
            Assert.Equal(new[] { "B-9\tL-1", "B-9\tL-2" }, File.ReadAllLines(Path.Combine(Path.GetTempPath(), "Lot.xls")));
        }

        [Fact]
        public void ComponentFillsControlAndReadsEditBack() {
            // The collection initializer fills the readonly Values dictionary through its indexer
            // rather than replacing it.
            var filler = new Filler { Values = { ["Code"] = "A1", ["Name"] = "Bolt" } };
            var panel = new Panel();
            panel.Controls.Add(new TextBox { Name = "Code" });
            panel.Controls.Add(new TextBox { Name = "Name" });
            IAjZxrw zxrw = filler;
            zxrw.Load(panel);
            Assert.Equal("Bolt", panel.Controls["Name"].Text);
            panel.Controls["Name"].Text = "Nut";
            zxrw.UpdateData(panel);
            Assert.Equal("Nut", filler.Values["Name"]);
        }
    }
}
