/*
 * Forwards timing and memory measurements by reflection to a PerformanceLogger type in
 * Obtato.CommonApp.Log.dll when that file sits beside the entry assembly; otherwise every call
 * does nothing.
 */
using System;
using System.Reflection;
using System.IO;

namespace Obtato.Kyuyo.Common {
    public static class PerformanceLogger {
        private static Type _t;

        static PerformanceLogger() {
            // Any exception here, including one from a missing entry assembly, leaves _t null,
            // which turns all calls into no-ops instead of failing static initialization.
            try {
                string binPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string assemblyPath = Path.Combine(binPath, "Obtato.CommonApp.Log.dll");
                if(File.Exists(assemblyPath)) {
                    _t = Assembly.Load(new AssemblyName("Obtato.CommonApp.Log").Name).GetType("Obtato.CommonApp.Log.PerformanceLogger");
                }
            }
            catch {
            }
        }

        public static void StartTime(string name) {
            InvokeMethod("StartTime", name);
        }

        public static void EndTime(string name) {
            InvokeMethod("EndTime", name);
        }

        public static void StartMemory(string name) {
            InvokeMethod("StartMemory", name);
        }

        public static void EndMemory(string name) {
            InvokeMethod("EndMemory", name);
        }

        private static void InvokeMethod(string methodName, string arg) {
            if(_t == null) {
                return;
            }
            // Looks up a public static method taking one string and invokes it with no target
            // instance.
            _t.GetMethod(methodName, new Type[] 
            {
				typeof(string) 
			}).Invoke(null, new object[] { arg });
        }
    }
}
