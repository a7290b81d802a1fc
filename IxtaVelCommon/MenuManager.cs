using System;
using System.Collections.Generic;
using System.Globalization;

namespace IxtaVel.Common
{
    /// <summary>
    /// The menu list, and the opening of a menu by the module that handles it.
    /// </summary>
    public static class MenuManager
    {
        /// <summary>Menu id to menu entity.</summary>
        public static Dictionary<string, MenuEntity> MenuEntities = new Dictionary<string, MenuEntity>();

        /// <summary>Module id to the module's menu handler (menu id, parameters, menu object); the start registers them.</summary>
        public static Dictionary<string, Func<string, object[], object, bool>> MenuHandlers = new Dictionary<string, Func<string, object[], object, bool>>();

        /// <summary>
        /// Reads the menu list, one "id|caption|height|width|container id|module id" a line; blank
        /// lines and lines starting with # are skipped.
        /// </summary>
        public static void LoadMenus(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                string[] arrFields = line.Split('|');
                MenuEntities[arrFields[0].Trim()] = new MenuEntity
                {
                    MenuId = arrFields[0].Trim(),
                    MenuHeader = arrFields[1].Trim(),
                    MenuHeight = double.Parse(arrFields[2], CultureInfo.InvariantCulture),
                    MenuWidth = double.Parse(arrFields[3], CultureInfo.InvariantCulture),
                    UIContainerId = arrFields[4].Trim(),
                    ModuleId = arrFields[5].Trim()
                };
            }
        }

        public static MenuEntity GetMenuEntity(string sMenuId)
        {
            MenuEntity objMenuEntity;
            MenuEntities.TryGetValue(sMenuId, out objMenuEntity);
            return objMenuEntity;
        }

        /// <summary>
        /// Hands the menu to the module its entity names. False when the menu is not in the list
        /// or its module has no handler.
        /// </summary>
        public static bool InvokeMenu(string sMenuId, object[] param, object objMenu = null)
        {
            MenuEntity objMenuEntity = GetMenuEntity(sMenuId);
            Func<string, object[], object, bool> handler;
            if (objMenuEntity == null || !MenuHandlers.TryGetValue(objMenuEntity.ModuleId, out handler))
                return false;
            return handler(sMenuId, param, objMenu);
        }
    }
}
