using System.Collections.Generic;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// Keeps the open screens: one tab per menu, in the panel its menu names.
    /// </summary>
    public static class UIManager
    {
        /// <summary>The main panel of the main window; the start sets it.</summary>
        public static MELBERENDockTabControl UIMainContainer { get; set; }

        /// <summary>Container id to panel; the start registers the panels other than the main one.</summary>
        public static Dictionary<string, MELBERENDockTabControl> UIContainers = new Dictionary<string, MELBERENDockTabControl>();

        public static List<UIEntity> UIEntityList = new List<UIEntity>();

        /// <summary>Menus whose screen is an order entry.</summary>
        private static readonly string[] OEMenuIds = { OrderManager.C_S_OE_SPOT_MENUID, OrderManager.C_S_OE_DERIVATIVES_MENUID };

        /// <summary>
        /// The panel registered under the id, or the main panel.
        /// </summary>
        public static MELBERENDockTabControl GetUIContainer(string sContainerId)
        {
            MELBERENDockTabControl objContainer;
            if (sContainerId != null && UIContainers.TryGetValue(sContainerId, out objContainer))
                return objContainer;
            return UIMainContainer;
        }

        /// <summary>
        /// The menu's open screen, or a new empty tab for it in the menu's panel. The caller fills
        /// UIControl.Content when it is null.
        /// </summary>
        public static UIEntity AddUIEntity(Menu objMenu)
        {
            UIEntity objUIEntity = UIEntityList.FirstOrDefault(entity => entity.MenuId == objMenu.MenuId);
            if (objUIEntity == null)
            {
                objUIEntity = new UIEntity
                {
                    MenuId = objMenu.MenuId,
                    UIControl = new FTSLDockTabItem { Header = objMenu.MenuHeader },
                    UIContainer = GetUIContainer(objMenu.UIContainerId)
                };
                UIEntityList.Add(objUIEntity);
            }
            if (!objUIEntity.UIContainer.Items.Contains(objUIEntity.UIControl))
                objUIEntity.UIContainer.Items.Add(objUIEntity.UIControl);
            return objUIEntity;
        }

        /// <summary>
        /// How many order entry screens the panel holds.
        /// </summary>
        public static int CheckIfOEContainer(FTSLDockTabControl objContainer)
        {
            return UIEntityList.Count(entity => entity.UIContainer == objContainer && OEMenuIds.Contains(entity.MenuId));
        }

        /// <summary>
        /// Gives the focus back to the screen selected in the main panel.
        /// </summary>
        public static void SetFocus()
        {
            FTUserControl objScreen = UIMainContainer == null ? null : UIMainContainer.SelectedContent as FTUserControl;
            if (objScreen != null && objScreen.DefaultFocusElement != null)
                objScreen.DefaultFocusElement.Focus();
        }
    }
}
