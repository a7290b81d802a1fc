using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The things the watch screens offer to save, kept for the save manager: each screen adds its
    /// items under its UId, the save manager lists and removes those of one UId.
    /// </summary>
    public static class WorkItemManager
    {
        private static readonly List<WorkItem> lstWorkItems = new List<WorkItem>();

        public static List<WorkItem> LstOfWorkItemsToSave
        {
            get { return lstWorkItems; }
        }

        /// <summary>Adds an item; one of the same screen and type replaces it.</summary>
        public static void AddToList(WorkItem objWorkItem)
        {
            lstWorkItems.RemoveAll(x => x.UId == objWorkItem.UId && x.Type == objWorkItem.Type);
            lstWorkItems.Add(objWorkItem);
        }

        public static List<WorkItem> GetList(string strUId)
        {
            return lstWorkItems.Where(x => x.UId == strUId).ToList();
        }

        public static void RemoveFromList(List<WorkItem> lstItems)
        {
            if (lstItems != null)
                lstWorkItems.RemoveAll(x => lstItems.Contains(x));
        }
    }
}
