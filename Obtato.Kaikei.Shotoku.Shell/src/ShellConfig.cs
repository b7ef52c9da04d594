/*
 * Keeps the main window's layout and two shell options in an XML file and applies them back to a
 * window. ShellConfigManager is a lazily created singleton that reads the file once on creation
 * and falls back to built-in defaults on any read error. StoreWindowLayout copies a window's state
 * into the in-memory ShellConfig and rewrites the file, while RestoreWindowLayout rereads the file
 * and pushes the values onto the window. ShellConfig is the serialized shape, with the root
 * element WindowLayout.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using log4net;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Library;

namespace Obtato.Kaikei.Shotoku.Main
{
    public class ShellConfigManager
    {
        private static string fileName = global::Obtato.Kaikei.Shotoku.Library.Environment.ShellXmlPath();
        private ShellConfig Config;
        private static ShellConfigManager _instance = null;
        private static ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        public static ShellConfigManager Instance
        {
            get
            {
                // Created on first access, and every later access returns the same manager.
                return _instance ?? (_instance = new ShellConfigManager());
            }
        }

        private ShellConfigManager()
        {
            Config = RestoreConfig();
        }

        /// <summary>
        /// Writes Config to the file again when the runtime finalizes the manager.
        /// </summary>
        ~ShellConfigManager()
        {
            StoreConfig();
        }

        private void StoreConfig()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ShellConfig));
                // FileMode.Create replaces any existing file, and errors are logged but not
                // rethrown, so callers get no failure signal.
                using (var fs = new FileStream(fileName, FileMode.Create))
                {
                    serializer.Serialize(fs, Config);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        private ShellConfig RestoreConfig()
        {
            ShellConfig config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ShellConfig));
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    config = (ShellConfig)serializer.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                // A missing file or unreadable XML is logged and replaced by defaults, so a first
                // run opens at 800x600, centered.
                log.Error(ex.Message, ex);
                config = GetDefaultConfig();
            }
            return config;
        }

        private static ShellConfig GetDefaultConfig()
        {
            return new ShellConfig
            {
                State = WindowState.Normal,
                X = 0,
                Y = 0,
                Width = 800,
                Height = 600,
                IsDefault = true,
                UseNavi = true,
                ShowGuideOnBoot = true,
            };
        }

        public bool StoreWindowLayout(ISerializableShellConfig window)
        {
            ShellConfig config = this.Config;
            // A minimized window leaves State and bounds as they were, so the next start does not
            // open minimized.
            if (window.WindowState != WindowState.Minimized)
            {
                config.State = window.WindowState;
                // Bounds are taken only in Normal state: store at Normal 100,50 1024x768,
                // maximize, store again, and State becomes Maximized while X, Y, Width and Height
                // stay 100, 50, 1024 and 768.
                if (config.State == WindowState.Normal)
                {
                    config.X = window.Left;
                    config.Y = window.Top;
                    config.Width = window.Width;
                    config.Height = window.Height;
                }
            }
            config.UseNavi = window.UseNavi;
            // Cleared so this Config now positions the window manually; the flag itself is never
            // written to XML.
            config.IsDefault = false;
            config.ShowGuideOnBoot = window.ShowGuideOnBoot;

            StoreConfig();
            return true;
        }

        private bool SetWindowLayout(ISerializableShellConfig window)
        {
            ShellConfig config = this.Config;
            window.WindowState = config.State;
            // A default config is centered on screen, and only a non-default one restores X and Y;
            // size, navigation and guide options are applied either way.
            if (!config.IsDefault)
            {
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                window.Top = config.Y;
                window.Left = config.X;
            }
            else
            {
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }
            window.Width = config.Width;
            window.Height = config.Height;
            window.UseNavi = config.UseNavi;
            window.ShowGuideOnBoot = config.ShowGuideOnBoot;
            return true;
        }

        public bool RestoreWindowLayout(ISerializableShellConfig window)
        {
            try
            {
                // Rereads the file on each call, which discards in-memory changes not yet stored;
                // RestoreConfig handles its own errors, so this catch sees failures from applying
                // the values.
                this.Config = RestoreConfig();
                SetWindowLayout(window);
            }
            catch
            {
                try
                {
                    // Second attempt with defaults; a failure here is only logged, and true is
                    // still returned.
                    this.Config = GetDefaultConfig();
                    SetWindowLayout(window);
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message, ex);
                }
            }
            return true;
        }
    }

    [Serializable]
    [XmlRoot("WindowLayout")]
    public class ShellConfig
    {
        /// <summary>
        /// XmlSerializer calls this constructor first, so UseNavi or ShowGuideOnBoot elements
        /// missing from the file stay true.
        /// </summary>
        public ShellConfig()
        {
            UseNavi = true;
            ShowGuideOnBoot = true;
        }
        public WindowState State;
        public double X;
        public double Y;
        public double Width;
        public double Height;
        public bool UseNavi;
        /// <summary>
        /// Never read from or written to the file, so every deserialized config has IsDefault
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool IsDefault;
        public bool ShowGuideOnBoot;

        /// <summary>
        /// Compares all eight fields, including IsDefault.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ShellConfig)) return false;
            ShellConfig c = obj as ShellConfig;
            return (this.State.Equals(c.State)
                && this.X.Equals(c.X)
                && this.Y.Equals(c.Y)
                && this.Width.Equals(c.Width)
                && this.Height.Equals(c.Height)
                && this.UseNavi.Equals(c.UseNavi)
                && this.IsDefault.Equals(c.IsDefault)
                && this.ShowGuideOnBoot.Equals(c.ShowGuideOnBoot)
                );
        }

        public override int GetHashCode()
        {
            return (this.State.GetHashCode()
                ^ this.X.GetHashCode()
                ^ this.Y.GetHashCode()
                ^ this.Width.GetHashCode()
                ^ this.Height.GetHashCode()
                ^ this.UseNavi.GetHashCode()
                ^ this.IsDefault.GetHashCode()
                ^ this.ShowGuideOnBoot.GetHashCode()
                );
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
