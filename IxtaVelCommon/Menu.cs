namespace IxtaVel.Common
{
    /// <summary>
    /// A menu of the menu list: its id, caption, size, the container its screen opens in and the
    /// module that handles it.
    /// </summary>
    public class MenuEntity
    {
        public string MenuId { get; set; }
        public string MenuHeader { get; set; }
        public double MenuHeight { get; set; }
        public double MenuWidth { get; set; }
        public string UIContainerId { get; set; }
        public string ModuleId { get; set; }
    }

    /// <summary>
    /// The menu a module opens a screen for, built from its menu entity.
    /// </summary>
    public class Menu
    {
        public Menu(MenuEntity objMenuEntity)
        {
            MenuId = objMenuEntity.MenuId;
            MenuHeader = objMenuEntity.MenuHeader;
            MenuHeight = objMenuEntity.MenuHeight;
            MenuWidth = objMenuEntity.MenuWidth;
            UIContainerId = objMenuEntity.UIContainerId;
        }

        public string MenuId { get; private set; }
        public string MenuHeader { get; private set; }
        public double MenuHeight { get; private set; }
        public double MenuWidth { get; private set; }
        public string UIContainerId { get; private set; }
    }
}
