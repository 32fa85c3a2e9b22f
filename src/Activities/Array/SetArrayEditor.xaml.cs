/*
 * Edits the index and value pairs of a set-array activity in a name/value grid that is kept in
 * step with the SetArrayBinder held as DataContext. Loading an activity copies the binder's stored
 * setters into the grid, and saving copies the grid rows back into the binder before Binder.Save
 * is called. Validation requires an array name and at least one grid row. LoadAllIndex rebuilds
 * the grid from the dimensions the base pane reports for the named array, keeping any value
 * already typed for a matching index.
 */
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
using AutoMate.Plugins.Core.Binders.Array;
using System.Linq;
using Binders = AutoMate.Plugins.Core.Binders.Array;
using Ami = AutoMate.Plugins.Core.Activities.Array;
using AutoMate.Plugins.Core.Activities.Array;
using AutoMate.Plugins.Core.Data;
using Setter = AutoMate.Plugins.Core.Data.Setter;
using AutoMate.Resources.Plugins.Variable;

namespace AutoMate.Plugins.Core.UI.Activities.Array
{
    /// <summary>
    /// Interaction logic for SetArrayEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents= typeof(Ami.SetArrayActivity), AutowireBinder = true)]
    public partial class SetArrayEditor : AutoMate.Plugins.UI.WPF.ActivityPropertyPane
    {
        public SetArrayEditor()
            : base()
        {
            // The grid is created by the XAML, so InitializeComponent must run before the grid is
            // touched on the next line.
            this.InitializeComponent();
            propertyDataGrid.ParentPropertyPane = this;

            base.ActivityChanged += Editor_ActivityChanged;
            base.ActivityChanging += Editor_ActivityChanging;
            base.ActivityValidating += Editor_ActivityValidating;
            
           
        }

        /// <summary>
        /// Hides the base Binder and stores the binder as DataContext, so setting it also rebinds
        /// every XAML binding to the new binder.
        /// </summary>
        private new SetArrayBinder Binder
        {
            get { return this.DataContext as SetArrayBinder; }
            set { this.DataContext = value; }
        }

       
        // Declared as a separate method so that declaration of this method can be
        // moved to the App object in the future for a single point of validation
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The result starts invalid so that every early return below leaves the activity
            // marked invalid.
            args.IsValid = false;
            
            if (!Validate(cmbArrayName, !String.IsNullOrEmpty(cmbArrayName.Text), R.ErrorcmbArrayNameMissing))
                    return;

            // An empty grid always fails here, because ValidatePlain is passed false, and the grid
            // is flagged with the empty-index message.
            if (propertyDataGrid.NameValueList.Count == 0)
            {
                if (!ValidatePlain(propertyDataGrid, false, R.OneIdexEmpty))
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
            // PropertyList is cleared first so rows deleted from the grid are not saved, and it is
            // refilled before Save so Save sees the current rows.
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
            Binder = args.Binder as SetArrayBinder;
            // The grid is reset and refilled only when the binder has stored setters; with an
            // empty list the grid keeps whatever rows it already shows.
            if (Binder.PropertyList.Count > 0)
            {
                propertyDataGrid.Reset();
                foreach (var curProp in Binder.PropertyList)
                {
                    propertyDataGrid.NameValueList.Add(curProp);
                }
            }
            expGeneral.IsExpanded = true;

        }

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            LoadAllIndex();
        }

        private void SetIndex_Checked(object sender, RoutedEventArgs e)
        {
            // Stored setters are never overwritten by checking the box; with an empty list the
            // grid is rebuilt only when StartIndex is true.
            if (Binder.PropertyList.Count > 0)
            {
                return;
            }
            if (Binder.StartIndex)
            {                               
                LoadAllIndex();
            }
        }

        private void SetIndex_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking always rebuilds the grid, which switches the indices back to one-based
            // numbering.
            LoadAllIndex();
        }
      
        private void LoadAllIndex()
        {

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                string _ArrayName = cmbArrayName.Text;

                int x = 0;
                int y = 0;
                int z = 0;
                int firstIndex = 1;

                // The current rows are copied before the grid is cleared so their values can be
                // carried over to rows with the same index text.
                List<Setter> data = new List<Setter>(propertyDataGrid.NameValueList);
                propertyDataGrid.NameValueList.Clear();
                // StartIndex selects zero-based numbering: the loops start at 0 and each dimension
                // is reduced by one, so x = 3 gives indices 0, 1, 2 instead of 1, 2, 3.
                if (Binder.StartIndex)
                {
                    firstIndex = 0;
                }

                if (!String.IsNullOrEmpty(_ArrayName))
                {
                    // A dimension reported as 0 is treated as absent, and the branches below pick
                    // one, two or three nested loops from which dimensions are non-zero.
                    base.GetArrayDimensions(_ArrayName, ref x, ref y, ref z);

                    // Dimension patterns other than the three handled here, such as x and z set
                    // with y zero, match no branch and leave the grid empty.
                    if (x != 0 && y == 0 && z == 0)
                    {
                        if (Binder.StartIndex)
                        {
                            x--;
                        }
                        for (int cur1 = firstIndex; cur1 <= x; cur1++)
                        {

                            Setter prop1 = new Setter();
                            prop1.Index = string.Format("{0}", cur1);
                            // Matching is by exact index string, so a carried-over value must have
                            // been stored in the same format and numbering base.
                            Setter setter = data.Find(cur => cur.Index == prop1.Index);
                            if (setter == null)
                            {
                                prop1.Value = string.Empty;
                            }
                            else
                            {
                                prop1.Value = setter.Value;
                            }

                            propertyDataGrid.NameValueList.Add(prop1);
                        }
                    }
                    if (x != 0 && y != 0 && z == 0)
                    {
                        if (Binder.StartIndex)
                        {
                            x--;
                            y--;
                        }
                        for (int cur1 = firstIndex; cur1 <= x; cur1++)
                        {
                            for (int cur2 = firstIndex; cur2 <= y; cur2++)
                            {

                                Setter prop1 = new Setter();
                                // Two-dimensional indices are written as "row,column", so a 2 by 2
                                // array with one-based numbering yields 1,1 1,2 2,1 2,2.
                                prop1.Index = string.Format("{0},{1}", cur1, cur2);
                                Setter setter = data.Find(cur => cur.Index == prop1.Index);
                                if (setter == null)
                                {
                                    prop1.Value = string.Empty;
                                }
                                else
                                {
                                    prop1.Value = setter.Value;
                                }

                                propertyDataGrid.NameValueList.Add(prop1);
                            }
                        }
                    }
                    if (x != 0 && y != 0 && z != 0)
                    {
                        if (Binder.StartIndex)
                        {
                            x--;
                            y--;
                            z--;
                        }
                        for (int cur1 = firstIndex; cur1 <= x; cur1++)
                        {
                            for (int cur2 = firstIndex; cur2 <= y; cur2++)
                            {
                                for (int cur3 = firstIndex; cur3 <= z; cur3++)
                                {

                                    Setter prop1 = new Setter();
                                    // With one-based numbering, a 2 by 2 by 2 array yields eight
                                    // rows from 1,1,1 to 2,2,2, with the last number varying
                                    // fastest.
                                    prop1.Index = string.Format("{0},{1},{2}", cur1, cur2, cur3);
                                    Setter setter = data.Find(cur => cur.Index == prop1.Index);
                                    if (setter == null)
                                    {
                                        prop1.Value = string.Empty;
                                    }
                                    else
                                    {
                                        prop1.Value = setter.Value;
                                    }
                                    propertyDataGrid.NameValueList.Add(prop1);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // With no array name the grid stays cleared and the name box is flagged,
                    // instead of an exception being raised.
                    if (string.IsNullOrEmpty(_ArrayName))
                        Validate(cmbArrayName, false, R.ErrorcmbArrayNameMissing);
                }

            }
            catch (Exception Except)
            {
                // Any failure is shown in a message box; by then the grid has been cleared and may
                // hold only the rows added before the failure.
                MessageBox.Show(Except.Message);
            }
            finally
            {
                // The wait cursor is removed in finally so it is restored even when loading fails.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
