/*
 * Provides the shared base for this program's DevExpress forms: a device connection check, a
 * loading indicator, logged message and error boxes, and translation of on-screen text when a form
 * loads. On load, LoadLanguage(Form) looks up a FormItem in GlobalLanguage.LanguageLibrary whose
 * Key equals the form's Name. It then walks the control tree, matching each control's Name (or the
 * names of nested bar, grid, ribbon and layout items) against that FormItem's Item list and
 * replacing captions with the matched Value. Both message helpers close any open loading indicator
 * before showing their box, so calling ShowLoading and then ShowMessage leaves the indicator
 * closed. The state the helpers read is the global language library, the current language and the
 * device's IsConnected flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Globalization;
using Popups;
using Refractometer.GlobalClass;
using Control = System.Windows.Forms.Control;

namespace Refractometer.Views
{
    /// <summary>
    /// 基本窗体,统一方法使用的窗体
    /// </summary>
    public partial class BaseForm : XtraForm
    {
        #region ctors...
        /// <summary>
        ///  基本窗体,统一方法使用的窗体
        /// </summary>
        public BaseForm()
        {
            // Applies the designer settings: a 298x266 client area, font-based autoscaling and the
            // form icon.
            InitializeComponent();
        }

        #endregion

        #region override

        /// <summary>
        /// Lets callers guard device actions with `if (!CheckConnection()) return;`. It returns
        /// true at once when connected; otherwise it shows a translated notice through ShowMessage
        /// and returns false.
        /// </summary>
        public bool CheckConnection()
        {
            if (RefractometerInstance.IsConnected)
            {
                return true;
            }
            // ShowMessage also writes this text to the log and closes any loading indicator before
            // the box appears.
            ShowMessage("设备未连接");
            return false;
        }
        /// <summary>
        /// 显示等待控件
        /// </summary>
        /// <param name="form">当前窗体</param>
        public void ShowLoading(Form form, string text = "加载中", int timeout = 0, bool islocked = false)
        {
            // The caption, including the default "加载中", is passed through ToMultiLanguage first;
            // timeout and islocked are forwarded unchanged.
            LoadingHelper.ShowLoading(form, text.ToMultiLanguage(), null, timeout, islocked);
        }

        /// <summary>
        /// 信息显示
        /// </summary>
        /// <param name="text">显示的信息</param>
        public void ShowMessage(string text)
        {
            // The log gets the untranslated text, while the box below shows the translated one.
            LogHelper.WriteLog(text);
            // Closed before the modal box opens, so a loading indicator started with ShowLoading
            // is not left running while the user reads the message.
            LoadingHelper.CloseLoading();
            XtraMessageBox.Show(text.ToMultiLanguage());
        }

        /// <summary>
        /// Logs the exception with an empty message and shows ex.Message as it is, without passing
        /// it through ToMultiLanguage.
        /// </summary>
        public void ShowErrorMessage(Exception ex)
        {
            LogHelper.WriteErrorLog("", ex);
            LoadingHelper.CloseLoading();
            XtraMessageBox.Show(ex.Message);
        }
        #endregion

        #region Event

        /// <summary>
        /// Translation runs before base.OnLoad, so Load event handlers in derived forms already see
        /// the translated captions.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The finally block makes sure base.OnLoad, and with it the Load event, still runs
            // even if translation throws.
            try
            {
                LoadLanguage(this);
            }
            finally
            {
                base.OnLoad(e);
            }
        }
        /// <summary>
        /// This override and the OnMove and OnClosed overrides below only forward to the base
        /// implementation.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }




        #endregion

        #region 界面加载语言处理

        /// <summary>
        /// 通过Form加载语言
        /// </summary>
        public static void LoadLanguage(FormCollection forms)
        {
            // Translates every form in the collection, for example Application.OpenForms. Unlike
            // the Form overload, it does not check the current language or whether the library is
            // empty, so LanguageLibrary must not be null here.
            foreach (var form in forms)
            {
                // Matching uses the form's design-time Name, not its Text; List.Find returns the
                // first entry when keys repeat.
                FormItem formItem = GlobalLanguage.LanguageLibrary.Forms.Find(i => i.Key == ((Form)form).Name);
                if (formItem != null)
                {
                    // An empty Value keeps the current title, but the form's controls are still
                    // translated below.
                    if (!string.IsNullOrEmpty(formItem.Value))
                    {
                        ((Form)form).Text = formItem.Value;
                    }
                    LoadLanguage(((Form)form).Controls, formItem.Controls);
                }
            }
        }
        /// <summary>
        /// 加载界面多语言处理
        /// </summary>
        /// <param name="form">要加载多语言的窗口</param>
        public static void LoadLanguage(Form form, bool isMust = false)
        {
            // Nothing happens when the library or its Forms list is null or empty, because the
            // lifted comparison is then false. With zh_cn the designer text is kept unless isMust
            // is true, so switching back to zh_cn at runtime needs isMust to take effect.
            if (GlobalLanguage.LanguageLibrary?.Forms?.Count > 0 && (GlobalLanguage.Language != MultiLanguageType.zh_cn || isMust))
            {
                // A form with no FormItem is left untouched, including all of its controls.
                FormItem formItem = GlobalLanguage.LanguageLibrary.Forms.Find(i => i.Key == form.Name);
                if (formItem != null)
                {
                    if (!string.IsNullOrEmpty(formItem.Value))
                    {
                        form.Text = formItem.Value;
                    }
                    LoadLanguage(form.Controls, formItem.Controls);
                }
            }
        }
        /// <summary>
        /// 加载界面多语言处理
        /// </summary>
        /// <param name="controls">要加载多语言的窗口内的按键控件列表</param>
        /// <param name="items">多语言处理字典表</param>
        private static void LoadLanguage(Control.ControlCollection controls, List<Item> items)
        {
            // Walks one level of controls, updates each control's captions according to its type,
            // and then recurses into its children with the same item list. The list is the
            // Controls list of the enclosing form's FormItem, or of a user control's own FormItem.
            foreach (Control control in controls)
            {
                if (control != null)
                {
                    switch (control)
                    {
                        // For these controls Text is replaced by the matched Value even when that
                        // Value is empty, unlike the form title.
                        case Label _:
                        case Button _:
                        case SimpleButton _:
                        case CheckBox _:
                        case RadioButton _:
                        case GroupControl _:
                        case LabelControl _:
                        case GroupBox _:
                        case XtraTabPage _:
                        case TabPage _:
                        case CheckEdit _:
                        case DevExpress.XtraBars.Docking.DockPanel _:
                            {
                                Item item = items.Find(i => i.Key == control.Name);
                                if (item != null)
                                {
                                    control.Text = item.Value;
                                }
                            }
                            break;
                        case ButtonEdit buttonEdit:
                            {
                                Item item = items.Find(i => i.Key == buttonEdit.Name);
                                if (item != null)
                                {
                                    // Only the first editor button's caption is set, and indexing
                                    // [0] throws if the editor has no buttons.
                                    buttonEdit.Properties.Buttons[0].Caption = item.Value;
                                }
                                break;
                            }
                        case BarDockControl _:
                            // Loops over every item of the whole BarManager, not just this dock's
                            // bars, so the same items are set again for each dock control that
                            // shares the manager.
                            foreach (var link in ((BarDockControl)control).Manager.Items)
                            {
                                if (link is BarSubItem)
                                {
                                    BarSubItem barSub = (BarSubItem)link;
                                    Item item = items.Find(i => i.Key == barSub.Name);
                                    if (item != null)
                                    {
                                        barSub.Caption = item.Value;
                                    }
                                }
                                else if (link is BarButtonItem)
                                {
                                    BarButtonItem barButton = (BarButtonItem)link;
                                    Item item = items.Find(i => i.Key == barButton.Name);
                                    if (item != null)
                                    {
                                        barButton.Caption = item.Value;
                                    }
                                }
                                else if (link is BarEditItem)
                                {
                                    BarEditItem barEdit = (BarEditItem)link;
                                    Item item = items.Find(i => i.Key == barEdit.Name);
                                    if (item != null)
                                    {
                                        barEdit.Caption = item.Value;
                                    }

                                }
                                else if (link is BarStaticItem)
                                {
                                    BarStaticItem barStaticItem = (BarStaticItem)link;
                                    Item item = items.Find(i => i.Key == barStaticItem.Name);
                                    if (item != null)
                                    {
                                        barStaticItem.Caption = item.Value;
                                    }

                                }
                                else if (link is BarCheckItem)
                                {
                                    BarCheckItem barButton = (BarCheckItem)link;
                                    Item item = items.Find(i => i.Key == barButton.Name);
                                    if (item != null)
                                    {
                                        barButton.Caption = item.Value;
                                    }
                                }
                            }
                            break;
                        // Navigation pages show their Caption, not Text, so that property is the
                        // one set here.
                        case DevExpress.XtraBars.Navigation.TabNavigationPage _:
                            {
                                Item item = items.Find(i => i.Key == control.Name);
                                if (item != null)
                                {
                                    ((DevExpress.XtraBars.Navigation.TabNavigationPage)control).Caption = item.Value;
                                }
                                break;
                            }
                        case DevExpress.XtraGrid.GridControl _:
                            {
                                DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)control;
                                // Only top-level context menu entries are matched by their
                                // ToolStripItem Name; entries inside DropDownItems submenus are
                                // not visited.
                                if (grid.ContextMenuStrip != null)
                                {
                                    foreach (ToolStripItem tsmi in grid.ContextMenuStrip.Items)
                                    {
                                        Item item = items.Find(i => i.Key == tsmi.Name);
                                        if (item != null)
                                        {
                                            tsmi.Text = item.Value;
                                        }
                                    }
                                }
                                // Assumes the grid's DefaultView is a GridView; the cast throws
                                // for any other view type.
                                foreach (GridColumn gc in ((DevExpress.XtraGrid.Views.Grid.GridView)grid.DefaultView).Columns)
                                {
                                    {
                                        // Columns are matched by their Name, not their FieldName.
                                        Item item = items.Find(i => i.Key == gc.Name);
                                        if (item != null)
                                        {
                                            gc.Caption = item.Value;
                                        }

                                        // In-place editors are matched by the repository item's
                                        // own Name, and only button-edit editors are handled,
                                        // setting the first button's caption.
                                        DevExpress.XtraEditors.Repository.RepositoryItem rep = gc.ColumnEdit;
                                        if (rep != null && rep is DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)
                                        {
                                            Item itemRep = items.Find(i => i.Key == rep.Name);
                                            if (itemRep != null)
                                            {
                                                ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)rep).Buttons[0].Caption = itemRep.Value;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        case DevExpress.XtraBars.Navigation.TabPane _:
                            {
                                // Sets each page's caption and translates its contents with the
                                // same item list as the enclosing form.
                                foreach (DevExpress.XtraBars.Navigation.TabNavigationPage page in ((DevExpress.XtraBars.Navigation.TabPane)control).Pages)
                                {
                                    Item item = items.Find(i => i.Key == page.Name);
                                    if (item != null)
                                    {
                                        page.Caption = item.Value;
                                    }
                                    LoadLanguage(page.Controls, items);
                                }
                                break;
                            }
                        case UserControl _:
                            // A user control gets its own FormItem, keyed by the control's Name,
                            // instead of the parent's list. If none exists its contents stay
                            // untranslated, because the general recursion below skips user
                            // controls.
                            FormItem formItem = GlobalLanguage.LanguageLibrary.Forms.Find(i => i.Key == control.Name);
                            if (formItem != null)
                            {
                                LoadLanguage(control.Controls, formItem.Controls);
                            }
                            break;
                        case RadioGroup _:
                            {
                                RadioGroup radio = (RadioGroup)control;
                                Item item = items.Find(i => i.Key == radio.Name);
                                if (item != null)
                                {
                                    // The Value lists descriptions separated by '&' in item order,
                                    // so "Yes&No" sets item 0 to "Yes" and item 1 to "No". More
                                    // segments than items throws ArgumentOutOfRangeException, and
                                    // fewer leaves the later items unchanged.
                                    string[] mlanguages = item.Value.Split('&');
                                    for (int i = 0; i < mlanguages.Length; i++)
                                    {
                                        radio.Properties.Items[i].Description = mlanguages[i];
                                    }
                                }
                                break;
                            }
                        case DevExpress.XtraBars.Ribbon.RibbonControl _:
                            {
                                DevExpress.XtraBars.Ribbon.RibbonControl ribbon = (DevExpress.XtraBars.Ribbon.RibbonControl)control;
                                // Only page group texts are changed here, matched by group Name;
                                // the ribbon page captions themselves are not touched.
                                foreach (var rp in ribbon.Pages)
                                {
                                    foreach (var group in ((DevExpress.XtraBars.Ribbon.RibbonPage)rp).Groups)
                                    {
                                        var ribbongroup = (DevExpress.XtraBars.Ribbon.RibbonPageGroup)group;
                                        Item item = items.Find(i => i.Key == ribbongroup.Name);
                                        if (item != null)
                                        {
                                            ribbongroup.Text = item.Value;
                                        }
                                    }
                                }
                                // Unlike the BarDockControl chain of else-ifs, these are
                                // independent checks, so an item that matches more than one type
                                // is handled by each matching block.
                                foreach (var link in ribbon.Manager.Items)
                                {
                                    if (link is BarButtonItem)
                                    {
                                        BarButtonItem barButton = (BarButtonItem)link;
                                        Item item = items.Find(i => i.Key == barButton.Name);
                                        if (item != null)
                                        {
                                            barButton.Caption = item.Value;
                                        }
                                    }
                                    if (link is BarEditItem)
                                    {
                                        BarEditItem barEdit = (BarEditItem)link;
                                        Item item = items.Find(i => i.Key == barEdit.Name);
                                        if (item != null)
                                        {
                                            barEdit.Caption = item.Value;
                                        }
                                        if (barEdit.Edit is DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup radioGroup
                                        && radioGroup.Items.Count > 0)
                                        {
                                            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem reaitem in radioGroup.Items)
                                            {
                                                {
                                                    // Radio items inside a bar editor are matched by
                                                    // their Tag text rather than by position or name. A
                                                    // null Tag gives a null key, which matches only an
                                                    // Item whose Key is null.
                                                    Item item2 = items.Find(i => i.Key == reaitem.Tag?.ToString());
                                                    if (item2 != null)
                                                        reaitem.Description = item2.Value;
                                                }
                                            }
                                        }
                                    }
                                    // Header items are matched by Name like the other bar items.
                                    if (link is BarHeaderItem)
                                    {
                                        BarHeaderItem barheader = (BarHeaderItem)link;
                                        Item item = items.Find(i => i.Key == barheader.Name);
                                        if (item != null)
                                        {
                                            barheader.Caption = item.Value;
                                        }
                                    }

                                }
                                break;
                            }
                        case DevExpress.XtraLayout.LayoutControl layoutControl:
                            // Layout item texts live on the layout tree, not in Controls, so the
                            // tree is walked from Root; the hosted controls are still reached
                            // through the child recursion below.
                            foreach (BaseLayoutItem item in layoutControl.Root.Items.Cast<BaseLayoutItem>())
                            {
                                RecursiveProcessLayoutItems(item, items);
                            }
                            break;
                    }
                    // Descends into every container except user controls, which were already
                    // handled with their own list. This way panels, group boxes and layout
                    // controls pass the same items down to nested controls.
                    if (control.HasChildren && !(control is UserControl))
                    {
                        LoadLanguage(control.Controls, items);
                    }
                }
            }
        }
        #region 加载控件多语言
        /// <summary>
        /// Depth-first walk of a layout tree: it renames each item whose Name matches a non-empty
        /// Value, then descends into groups and tabbed groups. Tab pages are processed as items
        /// and, when they are groups, their children are reached through the first case on the next
        /// call.
        /// </summary>
        private static void RecursiveProcessLayoutItems(BaseLayoutItem parentItem, List<Item> items)
        {
            // Stops quietly on a missing item or list, so the recursion needs no null checks at
            // its call sites.
            if (parentItem == null || items == null)
                return;

            Item item = items.Find(i => i.Key == parentItem.Name);
            if (item != null && !string.IsNullOrEmpty(item.Value))
            {
                parentItem.Text = item.Value;
            }

            switch (parentItem)
            {
                case LayoutControlGroup groupItem:
                    foreach (BaseLayoutItem childItem in groupItem.Items.Cast<BaseLayoutItem>())
                    {
                        RecursiveProcessLayoutItems(childItem, items);
                    }
                    break;
                // Tabbed groups hold their children in TabPages rather than Items, so they need
                // their own branch.
                case TabbedControlGroup tabItem:
                    {
                        foreach (BaseLayoutItem childItem in tabItem.TabPages.Cast<BaseLayoutItem>())
                        {
                            RecursiveProcessLayoutItems(childItem, items);
                        }
                        break;
                    }
            }
        }
        #endregion
        #endregion
    }
}
