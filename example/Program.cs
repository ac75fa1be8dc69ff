/*
 * Keeps an in-memory table of part names keyed by PK and edits one entry in a form with a name
 * box, a Save button and a message label. Main reaches the form only through its edit interface:
 * it sets the module and title, calls InitData, loads record "1" as Modify, then runs the form.
 * LoadData parses the action text into DataAction and binds the panel to the id. Save checks the
 * box, stores its text under the panel's PK and rebinds, so the box shows the stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Base.Forms;
using Bo.Common;
using Bo.Forms.Common;
using MelreNo.Forms.Common;

namespace Example {
    /// <summary>
    /// 名称编辑面板：记录为内存中的 PK 与名称
    /// </summary>
    public class EditPanel : UserControl, IAJUCEditBase {
        /// <summary>
        /// Static, so every panel and form in the process reads and writes the same two seeded
        /// records.
        /// </summary>
        public static readonly Dictionary<string, string> Records = new Dictionary<string, string> { { "1", "Bolt" }, { "2", "Nut" } };
        public readonly TextBox NameBox = new TextBox { Dock = DockStyle.Top };
        public EditPanel() { Controls.Add(NameBox); }
        public string SAction { get; set; }
        public DataAction Action { get; set; }
        public bool HasData { get; set; }
        public string PK { get; set; }
        public string FK { get; set; }
        public bool PKBindMode { get; set; }
        public string ValidateMessage { get; private set; }
        public void InitData() { }
        public void AddInit() { PK = null; }
        public void UpdateState() { }
        public void Clear() { NameBox.Text = ""; }
        /// <summary>
        /// Hides Control.Validate with a name check: empty text sets ValidateMessage and returns
        /// false, and any other text clears it and returns true.
        /// </summary>
        public new bool Validate() {
            ValidateMessage = NameBox.Text == "" ? "The name must not be empty." : null;
            return ValidateMessage == null;
        }
        public void BindData(string Id) {
            PK = Id;
            // An id missing from Records leaves HasData false and name null.
            HasData = Records.TryGetValue(Id, out var name);
            NameBox.Text = name;
        }
        public void ReLoadData() { BindData(PK); }
    }

    /// <summary>
    /// 编辑窗体：面板与保存按钮
    /// </summary>
    public class EditForm : Form, IAjFormEdit {
        readonly EditPanel panel = new EditPanel { Dock = DockStyle.Top, Height = 30 };
        readonly Label message = new Label { Dock = DockStyle.Bottom };
        public EditForm() {
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { panel, save, message });
            ClientSize = new System.Drawing.Size(300, 100);
        }
        public string Title { get { return Text; } set { Text = value; } }
        public RightInfo CurrentModule { get; set; }
        public IRight RightInfo { get { return CurrentModule; } }
        public string PK { get; set; }
        public string FK { get; set; }
        public void InitData() { panel.InitData(); }
        /// <summary>
        /// Application.Run starts the message loop on this thread and returns only when the form
        /// closes.
        /// </summary>
        public void ShowDoc() { Application.Run(this); }
        public void UpdateData() { panel.ReLoadData(); }
        public void LoadData(string id, string saction) { LoadData(id, saction, false); }
        public void LoadData(string id, string saction, bool pkBindMode) {
            PK = id;
            panel.SAction = saction;
            // Enum.Parse is case-sensitive here: "Modify" gives DataAction.Modify, and a name
            // matching no member throws ArgumentException.
            panel.Action = (DataAction)Enum.Parse(typeof(DataAction), saction);
            panel.PKBindMode = pkBindMode;
            panel.BindData(id);
        }
        void Save() {
            if (!panel.Validate()) { message.Text = panel.ValidateMessage; return; }
            message.Text = "";
            // The indexer adds a new key or overwrites an existing one.
            EditPanel.Records[panel.PK] = panel.NameBox.Text;
            panel.ReLoadData();
        }
    }

    static class Program {
        /// <summary>
        /// 应用程序外壳：只通过 IAjFormEdit 使用窗体
        /// </summary>
        [STAThread]
        static void Main() {
            IAjFormEdit form = new EditForm();
            form.CurrentModule = new RightInfo();
            form.Title = "Edit part";
            form.InitData();
            form.LoadData("1", "Modify");
            form.ShowDoc();
        }
    }
}
