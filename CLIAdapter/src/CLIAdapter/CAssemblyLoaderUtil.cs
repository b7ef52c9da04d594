/*
 * Loads an assembly from the folder of the running assembly, creates one object of a named type
 * from it, and calls that object's public methods by name through reflection. The constructor runs
 * three steps in a fixed order: InitModule sets m_Assembly, CreateInstance uses it to set
 * m_TargetType and instance, and CreateMethodInfo uses m_TargetType to fill m_MethodTable. Invoke
 * reads only the table and instance, so every call runs on the same object.
 */
namespace CLIAdapter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    public class CAssemblyLoaderUtil
    {
        private string m_ModuleName;

        private Type m_TargetType;

        private Assembly m_Assembly;

        private ConstructorInfo m_CI;

        /// <summary>
        /// Maps a method name to its MethodInfo. CreateMethodInfo fills it once and Invoke reads
        /// it.
        /// </summary>
        private Dictionary<string, MethodInfo> m_MethodTable;
        /// <summary>
        /// The single object built by CreateInstance; every Invoke call runs on it.
        /// </summary>
        private object instance;

        private void InitModule(string moduleName)
        {
            string executingPath;
            string fullModuleName;

            try
            {
                executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                m_ModuleName = moduleName;
                // A bare file name is looked for beside the running assembly. Path.Combine returns
                // a rooted moduleName unchanged.
                fullModuleName = Path.Combine(executingPath, moduleName);

                m_Assembly = Assembly.LoadFrom(fullModuleName);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private void CreateInstance(string targetTypeName, object[] @params)
        {
            Exception ex = null;
            try
            {
                // Because throwOnError is false, a type name that is not in the assembly gives
                // null instead of an exception.
                this.m_TargetType = this.m_Assembly.GetType(targetTypeName, false);

                if (@params != null && @params.Length > 0)
                {
                    List<Type> typeList = new List<Type>();
                    List<Object> valueList = new List<Object>();

                    for (int i = 0; i < @params.Length; i++)
                    {
                        // The constructor is chosen by each argument's runtime type, so an int and
                        // a string ask for a (Int32, String) constructor. A null element has no
                        // type and throws here.
                        typeList.Add(@params[i].GetType());
                        valueList.Add(@params[i]);
                    }

                    var typeArray = typeList.ToArray();
                    m_CI = m_TargetType.GetConstructor(typeArray);
                    
                    var valueArray = valueList.ToArray();
                    this.instance = m_CI.Invoke(valueArray);
                }
                else
                {
                    // A null or empty argument array selects the public parameterless constructor.
                    var ci = m_TargetType.GetConstructor(Type.EmptyTypes);
                    m_CI = ci;

                    object[] exprParams = new object[0];
                    this.instance = ci.Invoke(exprParams);
                }
            }
            catch (Exception exp)
            {
                ex = exp;
                throw;
            }
        }

        private void CreateMethodInfo()
        {
            try
            {
                MethodInfo[] miArray;

                m_MethodTable = new Dictionary<string, MethodInfo>();

                // GetMethods with no flags returns public instance and static members alike;
                // for overloads or a method name shared with an inherited one only the first found is kept.
                miArray = this.m_TargetType.GetMethods();
                for (int i = 0; i < miArray.Length; i++)
                {
                    var mi = miArray[i];
                    if (!m_MethodTable.ContainsKey(mi.Name))
                        m_MethodTable.Add(mi.Name,mi);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Load errors are passed on to the caller, so no object exists without an instance and
        /// method table.
        /// </summary>
        public CAssemblyLoaderUtil(string moduleName, string targetTypeName, object[] @params)
        {
            try
            {
                this.InitModule(moduleName);

                this.CreateInstance(targetTypeName, @params);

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

            // An unknown name throws KeyNotFoundException. For overloads, the stored first match
            // runs whatever arguments are passed.
            mi = m_MethodTable[methodName];

            // Null and empty argument arrays both end up as an empty array.
            if (@params != null && @params.Length > 0)
            {
                return mi.Invoke(this.instance, @params);
            }
            else
            {
                object[] exprParams = new object[0];
                return mi.Invoke(this.instance, exprParams);
            }
        }
    }

}
