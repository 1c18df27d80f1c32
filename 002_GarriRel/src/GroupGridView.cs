/*
 * Shows rows in collapsible groups. When GroupFieldName is set, assigning DataSource clears the
 * grid and adds rows by hand instead of binding: one group row per distinct field value, then one
 * plain row per item. Each plain row's cells are filled from each column's DataPropertyName. An
 * IEnumerable of objects is read by reflection, a DataTable by column name, and a DataSet through
 * its first table. Group rows are clones of GroupRowTemplate and start collapsed; a left click on
 * their glyph or a double-click anywhere on them shows or hides their child rows. With
 * GroupFieldName empty, the value goes straight to the base binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using System.Data;

namespace GarriRel
{
    /// <summary>
    /// 有分组功能的GridView
    /// </summary>
    public class GroupGridView : DataGridView
    {
        /// <summary>
        /// Holds the value last assigned while grouping, because in that mode base.DataSource is
        /// left null and the getter returns this instead.
        /// </summary>
        protected object objDataSource;
        private bool isGroupping; //已经建立起组的结构

        //分组的字段名称
        public string GroupFieldName { set; get; }

        //组的模板
        public GroupGridViewRow GroupRowTemplate { protected set; get; }

        /// <summary>
        /// Turns off adding and deleting rows and row headers, selects whole rows, and allows edits
        /// only from code, so the grid is display-only.
        /// </summary>
        public GroupGridView()
            : base()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            RowHeadersVisible = false;
            CellBorderStyle = DataGridViewCellBorderStyle.RaisedHorizontal;
            isGroupping = false;

            // Every group row is a clone of this template; the protected setter lets a subclass
            // put in a customised GroupGridViewRow.
            GroupRowTemplate = new GroupGridViewRow();
        }

        /// <summary>
        /// 创建组行
        /// </summary>
        /// <param name="title">组行标题</param>
        /// <returns>标题为title的组行</returns>
        public GroupGridViewRow CreateGroupGridViewRow(string title)
        {
            // The template is cloned so each group keeps its own title and its own list of child
            // rows.
            GroupGridViewRow row = GroupRowTemplate.Clone() as GroupGridViewRow;
            if (row == null)
            {
                throw new NullReferenceException("组模板为空或者组模板类型不是GroupGridViewRow");
            }

            row.Title = title;
            row.ParentGridView = this;

            // The cells match the grid's columns, and the title is passed as the first cell's
            // value; the row's Paint override draws the title itself.
            row.CreateCells(this, row.Title);
            Rows.Add(row);

            // The group has no children yet, so this only marks it collapsed so that the glyph is
            // painted closed.
            row.CollapseGroup();

            return row;
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="value">数据源DataSource或者IEnumerable集合</param>
        public new object DataSource
        {
            get
            {
                // While grouping, the rows are not bound, so the getter returns the stored object
                // rather than base.DataSource, which is null.
                if (isGroupping)
                {
                    return objDataSource;
                }
                else
                {
                    return base.DataSource;
                }
            }
            set
            {
                //如果GroupFiledName 为空，走以前的逻辑
                if (string.IsNullOrEmpty(GroupFieldName))
                {
                    // Turns header sorting back on, since a previous grouped binding had set every
                    // column to NotSortable.
                    foreach (DataGridViewColumn col in Columns)
                    {
                        col.SortMode = DataGridViewColumnSortMode.Automatic; //开启表头排序                    
                    }
                    base.DataSource = value;
                    isGroupping = false;
                    return;
                }

                // Grouped rows are added unbound, in group order, so header sorting is switched
                // off.
                foreach (DataGridViewColumn col in Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable; //禁用表头排序                    
                }

                // Rows of an earlier binding, grouped or plain, are dropped before the new groups
                // are added; a plain binding must also be released, or Rows.Add throws.
                if (value is IEnumerable || value is DataTable || value is DataSet)
                {
                    base.DataSource = null;
                    Rows.Clear();
                }

                //绑定数据源
                if (value is IEnumerable)
                {
                    // DataTable and DataSet are not IEnumerable, so a table never reaches this
                    // branch.
                    BindIEnumerableDataSource(value as IEnumerable);
                }
                else if (value is DataTable)
                {
                    BindDataTableDataSouce(value as DataTable);
                }
                else if (value is DataSet)
                {
                    BindDataSetDataSource(value as DataSet);
                }
                else
                {
                    // For any other type the columns are already set unsortable, but the rows are
                    // not cleared and the previous grouping state stays unchanged.
                    throw new NotImplementedException("不支持此类型作数据源");
                }

                // The value and the grouping flag are stored only after the bind has finished
                // without throwing.
                objDataSource = value;
                isGroupping = true;
            }
        }

        #region 内部方法及事件机制

        private void BindIEnumerableDataSource(IEnumerable enumerable)
        {
            if (enumerable == null)
                return;

            // Walks the whole collection, so type ends up as the type of the last item, and every
            // item is read through that type's properties. An empty collection returns here and
            // leaves the grid empty.
            Type type = null;

            foreach (object item in enumerable)
                type = item.GetType();
            if (type == null)
                return;

            PropertyInfo groupProperty = type.GetProperty(GroupFieldName);

            // The key is the property's text, and a null value gives an empty key, as DBNull does
            // for a table. Groups keep the order of their first occurrence, so values 2, 1, 2 give
            // groups "2" then "1".
            var qGroup = from item in enumerable.Cast<object>()
                         group item by Convert.ToString(groupProperty.GetValue(item, null)) into grp
                         select grp;

            // Column order sets the value order: with columns bound to Name and Age, each child
            // row gets the values { item.Name, item.Age }.
            List<string> colNames = new List<string>(Columns.Count);
            foreach (DataGridViewColumn col in Columns)
            {
                colNames.Add(col.DataPropertyName);
            }

            GroupGridViewRow row = null;
            foreach (var grop in qGroup)
            {
                row = CreateGroupGridViewRow(grop.Key);

                var qItems = from item in grop
                             select (from name in colNames
                                     select type.GetProperty(name).GetValue(item, null)).ToArray();

                foreach (var itemValues in qItems)
                {
                    row.AddRowToGroup(itemValues);
                }
                // Child rows are added visible, so the group is collapsed again to hide them.
                row.CollapseGroup();
            }
        }
        /// <summary>
        /// Same steps as the IEnumerable bind, keyed on the row's field text; DBNull gives an empty
        /// key, so such rows share one group.
        /// </summary>
        private void BindDataTableDataSouce(DataTable table)
        {
            var enumerableRows = from DataRow row in table.Rows
                                 select row;
            var qGroup = from row in enumerableRows
                         group row by row[GroupFieldName].ToString() into grp
                         select grp;

            List<string> colNames = new List<string>(Columns.Count);
            foreach (DataGridViewColumn col in Columns)
            {
                colNames.Add(col.DataPropertyName);
            }

            GroupGridViewRow groupRow = null;
            foreach (var grop in qGroup)
            {
                groupRow = CreateGroupGridViewRow(grop.Key);

                // A grid column whose DataPropertyName is not in the table gets an empty string,
                // so every child row has one value per grid column.
                var qItems = from item in grop
                             select (from name in colNames
                                     select item.Table.Columns.Contains(name) ? item[name] : string.Empty).ToArray();
                foreach (var itemValues in qItems)
                {
                    groupRow.AddRowToGroup(itemValues);
                }
                groupRow.CollapseGroup();
            }
        }
        /// <summary>
        /// A null DataSet or one with no tables leaves the grid cleared and empty.
        /// </summary>
        private void BindDataSetDataSource(DataSet dataset)
        {
            //只绑定第一个DataTable的value
            if (dataset == null || dataset.Tables.Count == 0)
                return;
            BindDataTableDataSouce(dataset.Tables[0]);
        }

        /// <summary>
        /// 处理单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Skips header cells (index -1), buttons other than the left one, and the second press
            // of a double-click; the base handler is not run for these.
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || e.Button != MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }

            GroupGridViewRow row = this.Rows[e.RowIndex] as GroupGridViewRow;

            // A single click toggles the group only when it lands on the glyph; child rows are
            // plain DataGridViewRows, so the cast gives null for them.
            if (row != null && row.IsIconHit(e))
            {
                row.Toggle();
            }

            base.OnCellMouseDown(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            // A double-click anywhere on a group row toggles it.
            GroupGridViewRow row = this.Rows[e.RowIndex] as GroupGridViewRow;

            if (row != null)
            {
                row.Toggle();
            }

            base.OnCellDoubleClick(e);
        }

        /// <summary>
        /// The base method is not called, so no DataError event is raised and no error dialog is
        /// shown.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            //kill the error message
        }

        #endregion
    }
}
