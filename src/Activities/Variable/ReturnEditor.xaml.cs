/*
 * Property pane for the Return activity. Its destination combo box lists the names of existing
 * variables, arrays and datasets. The combo's items come from an observable collection that is
 * refilled each time the drop-down opens. Validation demands a destination only when the binder's
 * return type is Variable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.Core.Binders.Variable;

using R = AutoMate.Resources.Plugins.Variable.R;

namespace AutoMate.Plugins.Core.UI.Activities.Variable
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.Core.Activities.Variable.ReturnActivity), AutowireBinder = true)]
    public partial class ReturnEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        private ObservableCollection<string> _Content { get; set; }
        private List<string> AutoVariables { get; set; }
        private List<string> Array { get; set; }
        private List<string> DataSets { get; set; }
        private List<string> AllNames { get; set; }
        private ReturnBinder Binder { get { return DataContext as ReturnBinder; } set { DataContext = value; } }
        public ReturnEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
            // The combo box is bound once to this collection, so the Clear and Add calls in
            // ReloadDataList update its items without reassigning ItemsSource.
            _Content = new ObservableCollection<string>();
            cmbDestVar.ItemsSource = _Content;
        }

        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // For any other return type, the destination may be empty and validation passes.
            if (Binder.ReturnType == ReturnType.Variable)
            {
                if (!Validate(cmbDestVar, !string.IsNullOrEmpty(cmbDestVar.Text), R.ErrorcmbDestVarMissing)) return;
            }
            args.IsValid = true;
        }

        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ReturnBinder;
            expGeneral.IsExpanded = true;
        }
        #region Fill ComboBox with ExistVariables
        private void cmbContent_DropDownOpened(object sender, RoutedEventArgs e)
        {
            // Reloading on each open makes the list reflect the sources as they are at that
            // moment.
            ReloadDataList();
        }

        /// <summary>
        /// Each source is read in its own try so a failing one does not stop the rest. AllNames
        /// keeps the last union that worked, e.g. if datasets fail, it holds variables plus arrays.
        /// </summary>
        private void ReloadDataList()
        {
            try
            {
                AutoVariables = new List<string>(AutoMateVariables);
                // AllNames starts as the same list object as AutoVariables. If both later unions
                // fail, the Sort below reorders AutoVariables too.
                AllNames = AutoVariables;
            }
            catch
            {
            }
            try
            {
                Array = new List<string>(Arrays);
                // Union drops duplicates. For example, variables {"b","a"} and arrays {"a","c"}
                // give {"b","a","c"}, which the later sort turns into {"a","b","c"}.
                AllNames = AutoVariables.Union(Array).ToList();
            }
            catch
            {
            }
            try
            {
                DataSets = new List<string>(Datasets);
                AllNames = AutoVariables.Union(Array).Union(DataSets).ToList();
            }
            catch
            {
            }
            try
            {
                // If AllNames is still null, as when the first read fails on the first call, Sort
                // throws before Clear runs, so the combo keeps its previous items.
                AllNames.Sort();
                _Content.Clear();
                foreach (string name in AllNames) _Content.Add(name);
            }
            catch
            {
            }

        }
        #endregion Fill ComboBox with ExistVariables
    }
}
