using System;
using System.Data;

namespace Dorrinex.Services.RemoteControl
{
    /// <summary>
    /// The scheduler's lookup data: modules, their actions, the property names of each action,
    /// with the most values a property takes (-1: any number) and the editor dialog that picks them.
    /// </summary>
    public class DataSetScheduleData : DataSet
    {
        public DataSetScheduleData()
        {
            DataSetName = "DataSetScheduleData";
            // All tables must be in the set before the relation is added, since the relation joins
            // columns of two of its tables.
            Tables.Add(Module = new ModuleDataTable());
            Tables.Add(Action = new ActionDataTable());
            Tables.Add(ActionProperty = new ActionPropertyDataTable());
            Tables.Add(PropertyName = new PropertyNameDataTable());
            // The relation also adds a foreign key: an action row whose i_Module has no module row
            // throws.
            Relations.Add("Module_Action", Module.Columns["i_Module"], Action.Columns["i_Module"]);
        }

        public ModuleDataTable Module { get; private set; }
        public ActionDataTable Action { get; private set; }
        public ActionPropertyDataTable ActionProperty { get; private set; }
        public PropertyNameDataTable PropertyName { get; private set; }

        /// <summary>
        /// Columns come as name/type pairs; a null key leaves the table without a primary key.
        /// </summary>
        private static void AddColumns(DataTable table, string key, params object[] columns)
        {
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            if (key != null)
                table.PrimaryKey = new[] { table.Columns[key] };
        }

        public class ModuleDataTable : TypedTableBase<ModuleRow>
        {
            public ModuleDataTable()
            {
                TableName = "Module";
                AddColumns(this, "i_Module", "i_Module", typeof(int), "Name", typeof(string));
            }

            protected override Type GetRowType() { return typeof(ModuleRow); }
            /// <summary>
            /// Makes NewRow and the loaded rows of each table its typed row class, which the cast
            /// in Find relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ModuleRow(builder); }
        }

        public class ActionDataTable : TypedTableBase<ActionRow>
        {
            public ActionDataTable()
            {
                TableName = "Action";
                AddColumns(this, "i_Action", "i_Action", typeof(int), "i_Module", typeof(int), "Name", typeof(string));
            }

            protected override Type GetRowType() { return typeof(ActionRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ActionRow(builder); }
        }

        public class ActionPropertyDataTable : TypedTableBase<ActionPropertyRow>
        {
            public ActionPropertyDataTable()
            {
                TableName = "ActionProperty";
                // No primary key: one action may list the same property twice, and Rows.Find does
                // not work on this table.
                AddColumns(this, null, "i_Action", typeof(int), "i_PropertyName", typeof(int));
            }

            protected override Type GetRowType() { return typeof(ActionPropertyRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ActionPropertyRow(builder); }
        }

        public class PropertyNameDataTable : TypedTableBase<PropertyNameRow>
        {
            public PropertyNameDataTable()
            {
                TableName = "PropertyName";
                AddColumns(this, "i_PropertyName", "i_PropertyName", typeof(int), "Name", typeof(string), "MaxCount", typeof(int),
                    "EditorDll", typeof(string), "EditorType", typeof(string));
            }

            public PropertyNameRow FindByi_PropertyName(int i_PropertyName)
            {
                // Find relies on the primary key set in the constructor; an unknown id gives null.
                return (PropertyNameRow)Rows.Find(i_PropertyName);
            }

            protected override Type GetRowType() { return typeof(PropertyNameRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PropertyNameRow(builder); }
        }

        public class ModuleRow : DataRow
        {
            internal ModuleRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The getters cast the stored value directly; a DBNull field throws
            /// InvalidCastException.
            /// </summary>
            public int i_Module { get { return (int)this["i_Module"]; } }
            public string Name { get { return (string)this["Name"]; } }
        }

        public class ActionRow : DataRow
        {
            internal ActionRow(DataRowBuilder builder) : base(builder) { }
            public int i_Action { get { return (int)this["i_Action"]; } }
            public string Name { get { return (string)this["Name"]; } }
        }

        public class ActionPropertyRow : DataRow
        {
            internal ActionPropertyRow(DataRowBuilder builder) : base(builder) { }
            public int i_PropertyName { get { return (int)this["i_PropertyName"]; } }
        }

        public class PropertyNameRow : DataRow
        {
            internal PropertyNameRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } }
            /// <summary>
            /// -1 stands for any number of values.
            /// </summary>
            public int MaxCount { get { return (int)this["MaxCount"]; } }
            public string EditorDll { get { return (string)this["EditorDll"]; } }
            public string EditorType { get { return (string)this["EditorType"]; } }
            /// <summary>
            /// Check these before reading EditorDll or EditorType, whose getters throw on DBNull.
            /// </summary>
            public bool IsEditorDllNull() { return IsNull("EditorDll"); }
            public bool IsEditorTypeNull() { return IsNull("EditorType"); }
        }
    }
}
