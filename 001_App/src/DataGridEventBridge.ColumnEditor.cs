public sealed partial class DataGridEventBridge
{
    private sealed partial class ColumnOrder
    {
        // Methods
        internal int GetDisplayIndex(System.Windows.Forms.DataGridViewColumn column)
        {
            // Returns DisplayIndex, the column's position on screen, which can differ from its
            // index in the Columns collection.
            return column.DisplayIndex;
        }
    }

    /// <summary>
    /// Lets the hosting control's property panel edit the inner grid's columns by borrowing the
    /// editor registered on the grid's own columns property.
    /// </summary>
    private sealed class ColumnCollectionEditor : System.Drawing.Design.UITypeEditor
    {
        // Methods
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the property panel show an ellipsis button that calls EditValue.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Reads the grid from a non-public instance field of the edited control, whose name
            // comes from StringResources.p. The grid then shares that control's site so the inner
            // editor can reach designer services.
            System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)context.Instance.GetType().GetField(StringResources.p(722668836), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(context.Instance);
            grid.Site = ((System.Windows.Forms.Control)context.Instance).Site;
            System.ComponentModel.PropertyDescriptor columnsProperty = System.ComponentModel.TypeDescriptor.GetProperties(grid)[StringResources.p(722668888)];
            // The inner editor sees the grid, not the hosting control, as the instance being
            // edited.
            ColumnCollectionEditor.EditorContext editorContext = new ColumnCollectionEditor.EditorContext(grid, columnsProperty);
            // The caller's provider and value pass through unchanged.
            object result = ((System.Drawing.Design.UITypeEditor)columnsProperty.GetEditor(typeof(System.Drawing.Design.UITypeEditor))).EditValue(editorContext, provider, value);
            grid.Site = null;
            // The grid holds the borrowed site only while the inner editor runs.
            return result;
        }
        /// <summary>
        /// A minimal context that reports the grid as Instance and routes service lookups through
        /// the grid's site.
        /// </summary>
        private sealed class EditorContext : System.ComponentModel.ITypeDescriptorContext, System.IServiceProvider
        {
            // Fields
            private readonly System.Windows.Forms.Control ownerControl;

            private readonly System.ComponentModel.PropertyDescriptor descriptor;

            // Constructors
            public EditorContext(System.Windows.Forms.Control control, System.ComponentModel.PropertyDescriptor descriptor)
            {
                this.ownerControl = control;
                this.descriptor = descriptor;
            }

            // Properties
            public System.ComponentModel.IContainer Container
            {
                get
                {
                    return this.ownerControl.Container;
                }
            }

            public object Instance
            {
                get
                {
                    return this.ownerControl;
                }
            }

            public System.ComponentModel.PropertyDescriptor PropertyDescriptor
            {
                get
                {
                    return this.descriptor;
                }
            }

            // Methods
            public object GetService(System.Type serviceType)
            {
                // This is the site that EditValue assigns to the grid before it calls the inner
                // editor.
                System.ComponentModel.ISite site = this.ownerControl.Site;
                return site.GetService(serviceType);
            }

            /// <summary>
            /// Change notifications are not forwarded anywhere.
            /// </summary>
            public void OnComponentChanged()
            {
            }

            public bool OnComponentChanging()
            {
                // Always lets the change proceed.
                return true;
            }
        }

    }

}
