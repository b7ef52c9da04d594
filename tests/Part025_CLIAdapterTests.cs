using System;
using System.Collections.Generic;
using System.IO;
using CLIAdapter;
using Xunit;

namespace Obtato.Tests
{
    // A library type for the loader to find: it lives in Obtato.Tests.dll, which sits beside CLIAdapter.dll.
    public class Part025_Target
    {
        private readonly string prefix;
        private readonly int count;

        public Part025_Target() : this("none", 0) { }

        public Part025_Target(string prefix, int count)
        {
            this.prefix = prefix;
            this.count = count;
        }

        public string Describe(int extra) { return prefix + ":" + (count + extra); }

        public string Prefix() { return prefix; }

        public static int Twice(int value) { return value * 2; }

        public static string Stamp() { return "stamp"; }
    }

    // A library type whose methods share names, as overloads do.
    public class Part025_Overloads
    {
        public string Pick(int value) { return "int"; }

        public string Pick(string value) { return "string"; }

        public string After() { return "after"; }

        public static int Count(int value) { return value; }

        public static int Count(string value) { return value.Length; }

        public static string Last() { return "last"; }
    }

    public class Part025_CLIAdapterTests
    {
        private const string Module = "Obtato.Tests.dll";
        private const string TypeName = "Obtato.Tests.Part025_Target";

        // The loader looks beside its own file; the test runner may shadow-copy each assembly apart.
        public Part025_CLIAdapterTests()
        {
            var beside = Path.Combine(Path.GetDirectoryName(typeof(CAssemblyLoaderUtil).Assembly.Location), Module);
            if (!File.Exists(beside))
                File.Copy(new Uri(typeof(Part025_Target).Assembly.CodeBase).LocalPath, beside);
        }

        [Fact]
        public void LoaderBuildsAnInstanceFromTheArgumentsAndCallsItsMethodsByName()
        {
            var loader = new CAssemblyLoaderUtil(Module, TypeName, new object[] { "pay", 3 });

            Assert.Equal("pay:7", loader.Invoke("Describe", new object[] { 4 }));
            Assert.Equal("pay", loader.Invoke("Prefix", null));
        }

        [Fact]
        public void LoaderWithoutArgumentsUsesTheParameterlessConstructor()
        {
            var loader = new CAssemblyLoaderUtil(Module, TypeName, null);

            Assert.Equal("none:1", loader.Invoke("Describe", new object[] { 1 }));
        }

        [Fact]
        public void StaticLoaderCallsStaticMethodsByNameWithAndWithoutArguments()
        {
            var loader = new CAssemblyLoaderUtilForStatic(Module, TypeName);

            Assert.Equal(42, loader.Invoke("Twice", new object[] { 21 }));
            Assert.Equal("stamp", loader.Invoke("Stamp", null));
        }

        [Fact]
        public void UnknownMethodNameThrowsOnInvoke()
        {
            var loader = new CAssemblyLoaderUtilForStatic(Module, TypeName);

            Assert.Throws<KeyNotFoundException>(() => loader.Invoke("Describe", null));
        }

        [Fact]
        public void OverloadedNamesLeaveTheTypesOtherMethodsCallable()
        {
            var loader = new CAssemblyLoaderUtil(Module, "Obtato.Tests.Part025_Overloads", null);
            var statics = new CAssemblyLoaderUtilForStatic(Module, "Obtato.Tests.Part025_Overloads");

            Assert.Equal("after", loader.Invoke("After", null));
            Assert.Equal("last", statics.Invoke("Last", null));
        }

        [Fact]
        public void MissingModuleThrowsAtLoad()
        {
            Assert.ThrowsAny<Exception>(() => new CAssemblyLoaderUtil("NoSuchModule.dll", TypeName, null));
        }
    }
}
