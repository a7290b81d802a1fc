using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace IxtaVel.Common
{
    /// <summary>
    /// Turns rows held as dictionaries into objects that a grid can bind to: a type is built at run time
    /// with one object property per key (get_Key/set_Key), and each row becomes one instance of it.
    /// </summary>
    public static class DataSourceCreator
    {
        private static readonly object objSync = new object();
        private static readonly Dictionary<string, Type> dicTypes = new Dictionary<string, Type>();
        private static ModuleBuilder moduleBuilder;

        /// <summary>
        /// Returns a List of the built type, one item per row. The properties are the keys of all rows,
        /// in the order they first appear; a key that a row lacks stays null.
        /// </summary>
        public static IEnumerable ToDataSource(this IEnumerable<IDictionary> list)
        {
            List<string> lstKeys = new List<string>();
            foreach (IDictionary row in list)
                foreach (object key in row.Keys)
                    if (!lstKeys.Contains(key.ToString()))
                        lstKeys.Add(key.ToString());

            Type objType = GetRowType(lstKeys);
            IList lstItems = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(objType));
            foreach (IDictionary row in list)
            {
                object objItem = Activator.CreateInstance(objType);
                foreach (DictionaryEntry cell in row)
                    objType.GetProperty(cell.Key.ToString()).SetValue(objItem, cell.Value, null);
                lstItems.Add(objItem);
            }
            return lstItems;
        }

        /// <summary>
        /// The item type of a list that ToDataSource returned (for any other list, the type of its first item).
        /// </summary>
        public static Type GetTypeFromList(IEnumerable list)
        {
            Type objListType = list.GetType();
            if (objListType.IsGenericType)
                return objListType.GetGenericArguments()[0];
            foreach (object item in list)
                return item.GetType();
            return null;
        }

        private static Type GetRowType(List<string> lstKeys)
        {
            string strSignature = string.Join("\u0001", lstKeys.ToArray());
            lock (objSync)
            {
                Type objType;
                if (dicTypes.TryGetValue(strSignature, out objType))
                    return objType;

                if (moduleBuilder == null)
                {
                    AssemblyBuilder objAssemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("IxtaVelDataSource"), AssemblyBuilderAccess.Run);
                    moduleBuilder = objAssemblyBuilder.DefineDynamicModule("IxtaVelDataSource");
                }

                TypeBuilder objTypeBuilder = moduleBuilder.DefineType("DataSourceRow" + dicTypes.Count,
                    TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.Sealed, typeof(DataSourceItem));
                MethodInfo miRaise = typeof(DataSourceItem).GetMethod("RaisePropertyChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (string strKey in lstKeys)
                {
                    FieldBuilder objField = objTypeBuilder.DefineField("m" + strKey, typeof(object), FieldAttributes.Private);
                    PropertyBuilder objProperty = objTypeBuilder.DefineProperty(strKey, PropertyAttributes.None, typeof(object), null);
                    MethodAttributes accessorAttributes = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

                    MethodBuilder objGetter = objTypeBuilder.DefineMethod("get_" + strKey, accessorAttributes, typeof(object), Type.EmptyTypes);
                    ILGenerator objILGenerator = objGetter.GetILGenerator();
                    objILGenerator.Emit(OpCodes.Ldarg_0);
                    objILGenerator.Emit(OpCodes.Ldfld, objField);
                    objILGenerator.Emit(OpCodes.Ret);

                    MethodBuilder objSetter = objTypeBuilder.DefineMethod("set_" + strKey, accessorAttributes, null, new Type[] { typeof(object) });
                    objILGenerator = objSetter.GetILGenerator();
                    objILGenerator.Emit(OpCodes.Ldarg_0);
                    objILGenerator.Emit(OpCodes.Ldarg_1);
                    objILGenerator.Emit(OpCodes.Stfld, objField);
                    objILGenerator.Emit(OpCodes.Ldarg_0);
                    objILGenerator.Emit(OpCodes.Ldstr, strKey);
                    objILGenerator.Emit(OpCodes.Call, miRaise);
                    objILGenerator.Emit(OpCodes.Ret);

                    objProperty.SetGetMethod(objGetter);
                    objProperty.SetSetMethod(objSetter);
                }

                objType = objTypeBuilder.CreateType();
                dicTypes[strSignature] = objType;
                return objType;
            }
        }
    }

    /// <summary>
    /// Base of the row types that DataSourceCreator builds: a setter tells the grid that its value changed.
    /// </summary>
    public abstract class DataSourceItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
