using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Practices.Composite.Modularity;
using Obtato.Kyuyo.Nencho.ModuleInitializer;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The year-end program's start (part 055) and its module initializer (part 027): the
    /// bootstrapper creates each initializer and publishes the event it waits for, and the
    /// initializers between them start every module of the year-end forms. Every module builds WPF
    /// views, which Mono cannot create, so the test reads the calls from the code itself: the
    /// container resolves (Resolve&lt;T&gt;) and the events (GetEvent&lt;T&gt;) of the bootstrapper and of
    /// each initializer.
    /// </summary>
    public class Part055_NenchoStartTests
    {
        private static readonly Dictionary<short, OpCode> OpCodesByValue = typeof(OpCodes)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null))
            .ToDictionary(o => o.Value);

        /// <summary>The type arguments of the generic methods named <paramref name="name"/> that the type's methods call.</summary>
        private static HashSet<Type> CalledWith(Type type, string name)
        {
            var found = new HashSet<Type>();
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (MethodBase method in type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
            {
                MethodBody body = method.GetMethodBody();
                if (body == null) continue;
                byte[] il = body.GetILAsByteArray();
                for (int i = 0; i < il.Length;)
                {
                    OpCode op = il[i] == 0xFE ? OpCodesByValue[(short)(0xFE00 | il[i + 1])] : OpCodesByValue[il[i]];
                    i += op.Size;
                    if (op.OperandType == OperandType.InlineMethod)
                    {
                        try
                        {
                            var called = method.Module.ResolveMethod(BitConverter.ToInt32(il, i)) as MethodInfo;
                            if (called != null && called.Name == name && called.IsGenericMethod)
                            {
                                found.UnionWith(called.GetGenericArguments());
                            }
                        }
                        catch (Exception)
                        {
                            // A call into WPF (the shell window, the window handle) cannot be
                            // resolved here; it is neither a resolve nor an event.
                        }
                    }
                    i += OperandSize(op, il, i);
                }
            }
            return found;
        }

        private static int OperandSize(OpCode op, byte[] il, int at)
        {
            switch (op.OperandType)
            {
                case OperandType.InlineNone: return 0;
                case OperandType.ShortInlineBrTarget:
                case OperandType.ShortInlineI:
                case OperandType.ShortInlineVar: return 1;
                case OperandType.InlineVar: return 2;
                case OperandType.InlineI8:
                case OperandType.InlineR: return 8;
                case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
                default: return 4;
            }
        }

        /// <summary>The module classes of the year-end form parts built beside the program.</summary>
        private static List<Type> BuiltModules()
        {
            var modules = new List<Type>();
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Obtato.Kyuyo.Nencho.Modules.*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // The views derive from WPF classes, which Mono has not; the module classes do not.
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                modules.AddRange(types.Where(t => IsModule(t) && t.IsClass && !t.IsAbstract));
            }
            return modules;
        }

        private static bool IsModule(Type type)
        {
            try
            {
                return typeof(IModule).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                // A WPF class (a view, a converter): no module.
                return false;
            }
        }

        [Fact]
        public void EveryBuiltModuleIsStartedByAnInitializerTheBootstrapperCreatesAndSignals()
        {
            Type bootstrapper = Assembly.Load("Obtato.Kyuyo.Nencho").GetType("Obtato.Kyuyo.Nencho.Bootstrapper", true);
            HashSet<Type> created = CalledWith(bootstrapper, "Resolve");
            HashSet<Type> published = CalledWith(bootstrapper, "GetEvent");

            // By name: a module assembly may be loaded twice (by name and from its file).
            var started = new HashSet<string>();
            var initializers = typeof(ModuleInitializerBase).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(ModuleInitializerBase))).ToList();
            Assert.NotEmpty(initializers);
            foreach (Type initializer in initializers)
            {
                HashSet<Type> waitsFor = CalledWith(initializer, "GetEvent");
                Assert.True(created.Contains(initializer), initializer.Name + " is never created by the bootstrapper");
                Assert.True(waitsFor.Count > 0 && waitsFor.IsSubsetOf(published),
                    initializer.Name + " waits for an event the bootstrapper does not publish");
                foreach (Type module in CalledWith(initializer, "Resolve").Where(t => typeof(IModule).IsAssignableFrom(t)))
                {
                    started.Add(module.FullName);
                }
            }

            List<Type> modules = BuiltModules();
            // Every form part of the year-end program, from the main frame to the summary sheet.
            Assert.True(modules.Count >= 19, "only " + modules.Count + " modules found");
            Assert.Empty(modules.Select(m => m.FullName).Where(m => !started.Contains(m)));
        }
    }
}
