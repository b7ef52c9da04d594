// Stand-in for Prism 2 (Microsoft.Practices.Composite.Modularity): modules, the catalog that lists
// them with their dependencies and initialization mode, and the manager that loads their
// assemblies, creates them and calls IModule.Initialize, dependencies first.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Composite.Logging;

namespace Microsoft.Practices.Composite.Modularity
{
    /// <summary>A module: a unit of the application that sets itself up when initialized.</summary>
    public interface IModule
    {
        /// <summary>Registers the module's types and views.</summary>
        void Initialize();
    }

    /// <summary>Marks a module class.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ModuleAttribute : Attribute
    {
        /// <summary>True when the module is initialized only when asked for, not at start.</summary>
        public bool OnDemand { get; set; }
    }

    /// <summary>When a module is initialized.</summary>
    public enum InitializationMode
    {
        /// <summary>At start, by <see cref="IModuleManager.Run"/>.</summary>
        WhenAvailable,

        /// <summary>Only through <see cref="IModuleManager.LoadModule"/>.</summary>
        OnDemand
    }

    /// <summary>How far a module has come.</summary>
    public enum ModuleState
    {
        NotStarted,
        ReadyForInitialization,
        Initializing,
        Initialized
    }

    /// <summary>What the catalog knows of one module.</summary>
    public class ModuleInfo
    {
        public ModuleInfo()
            : this(null, null)
        {
        }

        public ModuleInfo(string name, string type, params string[] dependsOn)
        {
            ModuleName = name;
            ModuleType = type;
            DependsOn = new Collection<string>(new List<string>(dependsOn ?? new string[0]));
        }

        /// <summary>The module's name, as dependencies and LoadModule name it.</summary>
        public string ModuleName { get; set; }

        /// <summary>Assembly-qualified name of the class that implements <see cref="IModule"/>.</summary>
        public string ModuleType { get; set; }

        /// <summary>Where the module's assembly is (a file URI), or null when it is already loaded.</summary>
        public string Ref { get; set; }

        /// <summary>Names of the modules that must be initialized before this one.</summary>
        public Collection<string> DependsOn { get; set; }

        public InitializationMode InitializationMode { get; set; }

        public ModuleState State { get; set; }
    }

    /// <summary>The list of the application's modules.</summary>
    public interface IModuleCatalog
    {
        /// <summary>All modules in the catalog.</summary>
        IEnumerable<ModuleInfo> Modules { get; }

        /// <summary>Loads the catalog (once) and checks it.</summary>
        void Initialize();

        /// <summary>Adds a module.</summary>
        void AddModule(ModuleInfo moduleInfo);

        /// <summary>
        /// Returns the given modules together with every module they depend on, directly or not,
        /// each dependency before the modules that need it.
        /// </summary>
        IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules);
    }

    /// <summary>
    /// A catalog filled in code or, in a derived class, by <see cref="InnerLoad"/>. Checked on
    /// <see cref="Initialize"/>: names must be unique, dependencies must exist and must not form a cycle.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();
        private bool _isLoaded;
        private bool _isValidated;

        public ModuleCatalog()
        {
        }

        public IEnumerable<ModuleInfo> Modules
        {
            get { return _modules; }
        }

        /// <summary>Fills the catalog the first time it is called.</summary>
        public void Load()
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
                InnerLoad();
            }
        }

        /// <summary>Fills the catalog; nothing to do in this class.</summary>
        protected virtual void InnerLoad()
        {
        }

        public virtual void Initialize()
        {
            if (!_isValidated)
            {
                Load();
                Validate();
                _isValidated = true;
            }
        }

        public virtual void AddModule(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }
            _modules.Add(moduleInfo);
            _isValidated = false;
        }

        /// <summary>Adds a module by name, type name, assembly location, mode and dependencies.</summary>
        public ModuleCatalog AddModule(string moduleName, string moduleType, string refValue, InitializationMode initializationMode, params string[] dependsOn)
        {
            var moduleInfo = new ModuleInfo(moduleName, moduleType, dependsOn);
            moduleInfo.Ref = refValue;
            moduleInfo.InitializationMode = initializationMode;
            AddModule(moduleInfo);
            return this;
        }

        public virtual IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules)
        {
            var result = new List<ModuleInfo>();
            var visiting = new HashSet<ModuleInfo>();
            foreach (ModuleInfo module in modules)
            {
                AddWithDependencies(module, result, visiting);
            }
            return result;
        }

        private void AddWithDependencies(ModuleInfo module, List<ModuleInfo> result, HashSet<ModuleInfo> visiting)
        {
            if (result.Contains(module))
            {
                return;
            }
            if (!visiting.Add(module))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "Module '{0}' depends on itself through its dependencies.", module.ModuleName));
            }
            foreach (string dependency in module.DependsOn)
            {
                AddWithDependencies(Find(dependency, module), result, visiting);
            }
            visiting.Remove(module);
            result.Add(module);
        }

        private ModuleInfo Find(string moduleName, ModuleInfo dependent)
        {
            ModuleInfo found = _modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (found == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "Module '{0}' depends on module '{1}', which is not in the catalog.", dependent.ModuleName, moduleName));
            }
            return found;
        }

        /// <summary>Checks names, dependencies and cycles.</summary>
        protected virtual void Validate()
        {
            foreach (var group in _modules.GroupBy(m => m.ModuleName))
            {
                if (group.Count() > 1)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        "Module '{0}' is in the catalog more than once.", group.Key));
                }
            }
            CompleteListWithDependencies(_modules);
        }
    }

    /// <summary>Creates a module object and initializes it.</summary>
    public interface IModuleInitializer
    {
        void Initialize(ModuleInfo moduleInfo);
    }

    /// <summary>
    /// Finds the module's type (loading its assembly from <see cref="ModuleInfo.Ref"/> when needed),
    /// creates it through the given factory (the container) and calls Initialize.
    /// </summary>
    public class ModuleInitializer : IModuleInitializer
    {
        private readonly Func<Type, object> _createModule;
        private readonly ILoggerFacade _logger;

        public ModuleInitializer(Func<Type, object> createModule, ILoggerFacade logger)
        {
            if (createModule == null)
            {
                throw new ArgumentNullException("createModule");
            }
            _createModule = createModule;
            _logger = logger ?? new EmptyLogger();
        }

        public void Initialize(ModuleInfo moduleInfo)
        {
            try
            {
                Type moduleType = FindType(moduleInfo);
                var module = (IModule)_createModule(moduleType);
                module.Initialize();
            }
            catch (Exception ex)
            {
                _logger.Log(string.Format(CultureInfo.CurrentCulture, "Failed to initialize module '{0}': {1}", moduleInfo.ModuleName, ex),
                    Category.Exception, Priority.High);
                throw;
            }
        }

        private static Type FindType(ModuleInfo moduleInfo)
        {
            Type type = Type.GetType(moduleInfo.ModuleType, false);
            if (type != null)
            {
                return type;
            }

            Assembly assembly = null;
            if (!string.IsNullOrEmpty(moduleInfo.Ref))
            {
                assembly = Assembly.LoadFrom(new Uri(moduleInfo.Ref).LocalPath);
            }

            // "Namespace.Type, Assembly[, Version=...]": look the type up in the named assembly
            // among those already loaded, which includes one just loaded from Ref.
            string[] parts = moduleInfo.ModuleType.Split(new[] { ',' }, 2);
            string typeName = parts[0].Trim();
            string assemblyName = parts.Length > 1 ? new AssemblyName(parts[1].Trim()).Name : null;
            IEnumerable<Assembly> candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => assemblyName == null || a.GetName().Name == assemblyName);
            if (assembly != null)
            {
                candidates = new[] { assembly }.Concat(candidates);
            }
            foreach (Assembly candidate in candidates)
            {
                type = candidate.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            throw new TypeLoadException(string.Format(CultureInfo.CurrentCulture,
                "The type '{0}' of module '{1}' was not found.", moduleInfo.ModuleType, moduleInfo.ModuleName));
        }
    }

    /// <summary>Loads the modules of the catalog.</summary>
    public interface IModuleManager
    {
        /// <summary>Initializes every module marked <see cref="InitializationMode.WhenAvailable"/>.</summary>
        void Run();

        /// <summary>Initializes the named module, and what it depends on, if not done yet.</summary>
        void LoadModule(string moduleName);
    }

    /// <summary>
    /// Initializes the catalog's modules, each at most once, dependencies before the modules that
    /// need them. A module that loads another while it is itself being initialized is not started
    /// again.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleInitializer _moduleInitializer;
        private readonly IModuleCatalog _moduleCatalog;
        private readonly ILoggerFacade _logger;

        public ModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog, ILoggerFacade logger)
        {
            if (moduleInitializer == null)
            {
                throw new ArgumentNullException("moduleInitializer");
            }
            if (moduleCatalog == null)
            {
                throw new ArgumentNullException("moduleCatalog");
            }
            _moduleInitializer = moduleInitializer;
            _moduleCatalog = moduleCatalog;
            _logger = logger ?? new EmptyLogger();
        }

        public void Run()
        {
            _moduleCatalog.Initialize();
            Load(_moduleCatalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable).ToList());
        }

        public void LoadModule(string moduleName)
        {
            _moduleCatalog.Initialize();
            List<ModuleInfo> modules = _moduleCatalog.Modules.Where(m => m.ModuleName == moduleName).ToList();
            if (modules.Count != 1)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "Module '{0}' is not in the module catalog.", moduleName));
            }
            Load(modules);
        }

        private void Load(IEnumerable<ModuleInfo> modules)
        {
            foreach (ModuleInfo module in _moduleCatalog.CompleteListWithDependencies(modules).ToList())
            {
                if (module.State == ModuleState.NotStarted || module.State == ModuleState.ReadyForInitialization)
                {
                    _logger.Log(string.Format(CultureInfo.CurrentCulture, "Initializing module '{0}'", module.ModuleName),
                        Category.Debug, Priority.Low);
                    module.State = ModuleState.Initializing;
                    try
                    {
                        _moduleInitializer.Initialize(module);
                    }
                    catch
                    {
                        module.State = ModuleState.ReadyForInitialization;
                        throw;
                    }
                    module.State = ModuleState.Initialized;
                }
            }
        }
    }
}
