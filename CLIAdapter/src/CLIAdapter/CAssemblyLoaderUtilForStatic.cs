/*
 * Loads an assembly from the folder of the running assembly, finds a named type in it, and calls
 * that type's public static methods by name without creating an object. The constructor runs
 * InitModule, LoadType and CreateMethodInfo in that order, and each step uses the field the step
 * before it set. Invoke then uses m_MethodTable and m_TargetType.
 */
namespace CLIAdapter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    public class CAssemblyLoaderUtilForStatic
    {
        private string m_ModuleName;

        private Type m_TargetType;

        private Assembly m_Assembly;

        private Dictionary<string, MethodInfo> m_MethodTable;
        private object instance;

        private void InitModule(string moduleName)
        {
            string executingPath;
            string fullModuleName;

            try
            {
                executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                m_ModuleName = moduleName;
                // A rooted moduleName is kept as given, while a bare file name is looked for
                // beside the running assembly.
                fullModuleName = Path.Combine(executingPath, moduleName);

                m_Assembly = Assembly.LoadFrom(fullModuleName);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private void LoadType(string targetTypeName)
        {
            try
            {
                // Gives null instead of throwing when the type is not in the assembly.
                m_TargetType = m_Assembly.GetType(targetTypeName, false);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private void CreateMethodInfo()
        {
            try
            {
                MethodInfo[] miArray;

                m_MethodTable = new Dictionary<string, MethodInfo>();

                // Keyed by name only, so for overloaded static methods only the first overload
                // found is stored.
                miArray = this.m_TargetType.GetMethods(BindingFlags.Public | BindingFlags.Static);
                for (int i = 0; i < miArray.Length; i++)
                {
                    var mi = miArray[i];
                    if (!this.m_MethodTable.ContainsKey(mi.Name))
                        this.m_MethodTable.Add(mi.Name, mi);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Any failure while loading is passed on to the caller.
        /// </summary>
        public CAssemblyLoaderUtilForStatic(string moduleName, string targetTypeName)
        {
            try
            {
                this.InitModule(moduleName);

                this.LoadType(targetTypeName);

                this.CreateMethodInfo();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public object Invoke(string methodName, object[] @params)
        {
            MethodInfo mi;

            // Unknown names throw KeyNotFoundException, so the table works as the list of names
            // that can be called.
            mi = m_MethodTable[methodName];

            if (@params != null && @params.Length > 0)
            {
                // InvokeMember looks the method up again by name, with a null target and the given
                // arguments. Among overloads, the arguments decide which one runs, not the stored
                // MethodInfo.
                return this.m_TargetType.InvokeMember(mi.Name, BindingFlags.InvokeMethod, null, null, @params);
            }
            else
            {
                // A null argument array is replaced by an empty one, which matches a parameterless
                // method.
                object[] exprParams = new object[0];
                return this.m_TargetType.InvokeMember(mi.Name, BindingFlags.InvokeMethod, null, null, exprParams);
            }
        }
    }

}
