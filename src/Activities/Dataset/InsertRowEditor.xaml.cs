using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Dataset;
using System.Linq;
using Binders = AutoMate.Plugins.Core.Binders.Dataset;
using Ami = AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Plugins.Core.Activities.Dataset;
using AutoMate.Plugins.Core.Data;
using AutoMate.Resources.Plugins.Core;

namespace AutoMate.Plugins.Core.UI.Activities.Dataset
{
    /// <summary>
    /// Interaction logic for InsertRowEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(Ami.InsertRowActivity), AutowireBinder = true)]
    public partial class InsertRowEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Pane for the insert-row activity. Its grid holds one column-name/value pair per row.
        /// </summary>
        public InsertRowEditor()
            : base()
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because propertyDataGrid only exists once the
            // XAML has loaded.
            propertyDataGrid.ParentPropertyPane = this;

            base.ActivityChanged += Editor_ActivityChanged;
            base.ActivityChanging += Editor_ActivityChanging;
            base.ActivityValidating += Editor_ActivityValidating;

           
        }

        private new InsertRowBinder Binder
        {
            get { return this.DataContext as InsertRowBinder; }
            set { this.DataContext = value; }
        }

       
        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            
            if (!Validate(cmbDatasetName, !String.IsNullOrWhiteSpace(cmbDatasetName.Text), R.ValidationSpecifyDataset))
                return;

            // The index field is required only when the insert location is Index. Other locations
            // ignore txtindex.
            if (Binder.InsertRowLocation == InsertRowLocation.Index)
            {
                if (!Validate(txtindex, !String.IsNullOrWhiteSpace(txtindex.Text), R.ErrortxtindexEmpty))
                        return;
            }

           
            args.IsValid = true;
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {

            //load name/values from grid into propertyList
            this.Binder.PropertyList.Clear();
            // PropertyList is cleared and then refilled so that the saved list matches the grid
            // exactly, including rows the user removed.
            foreach (var curProp in propertyDataGrid.NameValueList)
            {
                this.Binder.PropertyList.Add(curProp);
            }            
            this.Binder.Save(args.Parameters, this);
        }

        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as InsertRowBinder;
           

            // The grid is reset only when the binder holds saved pairs. With an empty list, the
            // grid keeps whatever rows it already shows.
            if (Binder.PropertyList.Count > 0)
            {
                propertyDataGrid.Reset();
                foreach (var curProp in Binder.PropertyList)
                {
                    propertyDataGrid.NameValueList.Add(curProp);
                }
            }
        }

        private void BtnLoad_Click(object sender, RoutedEventArgs e)
        {
            LoadAllColumnNames();

        }

        /// <summary>
        /// Rebuilds the grid with one row per column of the named dataset. A value the user already
        /// typed carries over when its column name matches exactly, case included. Rows for columns
        /// that no longer exist are dropped. Example: grid A=1, X=2 and dataset columns A, B gives
        /// A=1, B=empty.
        /// </summary>
        private void LoadAllColumnNames()
        {
           
            try
            {
                // The wait cursor is cleared in finally, so it resets even when the column lookup
                // throws.
                Mouse.OverrideCursor = Cursors.Wait;
                string _dataset = cmbDatasetName.Text;

                int i = 1; //not needed but can be used for highlighting SetIndex to allow N Number of rows

                // The old rows are copied before Clear so their values can still be looked up.
                List<ColumnSetter> data = new List<ColumnSetter>(propertyDataGrid.NameValueList);
                propertyDataGrid.NameValueList.Clear();
                if (!String.IsNullOrEmpty(_dataset))
                {
                    List<string> columnNames = base.GetColumns(_dataset, false).ToList();

                    // i is 1, so this loop body runs once.
                    for (int cur1 = 1; cur1 <= i; cur1++)
                    {
                        foreach (var colName in columnNames)
                        {
                            ColumnSetter prop = new ColumnSetter();
                            prop.ColumnName = colName;
                            ColumnSetter setter = data.Find(cur => cur.ColumnName == prop.ColumnName);
                            if (setter == null)
                            {
                                prop.Value = string.Empty;
                            }
                            else
                            {
                                prop.Value = setter.Value;
                            }
                            
                            propertyDataGrid.NameValueList.Add(prop);
                        }
                    }
                }
                else
                {
                    // With no dataset name, the grid stays empty and the name field shows the
                    // error.
                    if (string.IsNullOrEmpty(_dataset))
                        Validate(cmbDatasetName, false, R.SpecifyValidDataset);
                }

            }
            catch (Exception Except)
            {
                // Any failure is shown to the user. Rows added before the failure stay in the
                // grid.
                MessageBox.Show(Except.Message);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
