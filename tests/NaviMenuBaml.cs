using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The menu items (082's MenuItemView and MenuItemView_s) of a navigation menu as its build
    /// compiled them: WPF can't run under Mono, so the compiled XAML (BAML, in the assembly's
    /// .g.resources) is read record by record. An {x:Static} ActionMessage is resolved, as WPF
    /// does when it loads the control, to the value of the field it names in the built assembly.
    /// </summary>
    internal static class NaviMenuBaml
    {
        internal sealed class Item
        {
            public string Control, Name, Action, Label;
            public bool ActionBound, LabelBound;
        }

        // Payload sizes of the fixed-size BAML records; the other records carry their size.
        private static readonly Dictionary<int, int> FixedSize = new Dictionary<int, int>
        {
            { 1, 6 }, { 2, 0 }, { 3, 3 }, { 4, 0 }, { 7, 2 }, { 8, 0 }, { 9, 2 }, { 10, 0 }, { 11, 2 }, { 12, 0 },
            { 13, 2 }, { 14, 0 }, { 26, 0 }, { 33, 4 }, { 34, 4 }, { 35, 6 }, { 37, 4 }, { 39, 9 }, { 40, 9 },
            { 41, 0 }, { 42, 0 }, { 43, 0 }, { 44, 2 }, { 45, 4 }, { 46, 2 }, { 47, 3 }, { 48, 3 }, { 49, 0 },
            { 50, 2 }, { 53, 8 }, { 54, 4 }, { 55, 3 }, { 56, 4 },
        };
        private static readonly int[] VariableSize = { 5, 6, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 27, 28, 29, 30, 31, 32, 36, 38, 51, 52 };

        public static List<Item> Read(Assembly navi)
        {
            var items = new List<Item>();
            using (var reader = new ResourceReader(navi.GetManifestResourceStream(navi.GetName().Name + ".g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    if (((string)entry.Key).EndsWith(".baml"))
                        items.AddRange(ReadBaml(navi, Path.GetFileNameWithoutExtension((string)entry.Key), (Stream)entry.Value));
                }
            }
            return items;
        }

        private static IEnumerable<Item> ReadBaml(Assembly navi, string control, Stream baml)
        {
            var r = new BinaryReader(baml, Encoding.UTF8);
            r.ReadBytes(r.ReadInt32() + 12); // "MSBAML" (UTF-16, length in bytes) and the three versions
            var types = new Dictionary<short, string>();
            var attributes = new Dictionary<short, KeyValuePair<short, string>>();
            Item current = null;
            int depth = 0, itemDepth = 0;
            Func<short, string> property = id => attributes.TryGetValue(id, out var attribute) ? attribute.Value : null;

            while (baml.Position < baml.Length)
            {
                int type = r.ReadByte();
                long end;
                if (FixedSize.TryGetValue(type, out int size)) end = baml.Position + size;
                else if (VariableSize.Contains(type)) { long start = baml.Position; end = start + Read7BitInt(r); }
                else throw new InvalidDataException(control + ": BAML record " + type);

                Item item = depth == itemDepth ? current : null;
                switch (type)
                {
                    case 29: // TypeInfo
                        short typeId = r.ReadInt16(); r.ReadInt16();
                        types[typeId] = r.ReadString();
                        break;
                    case 31: // AttributeInfo
                        short attributeId = r.ReadInt16(), owner = r.ReadInt16(); r.ReadByte();
                        attributes[attributeId] = new KeyValuePair<short, string>(owner, r.ReadString());
                        break;
                    case 3: // ElementStart
                        depth++;
                        if (types.TryGetValue(r.ReadInt16(), out string typeName) && (typeName.EndsWith(".MenuItemView") || typeName.EndsWith(".MenuItemView_s")))
                        {
                            current = new Item { Control = control };
                            itemDepth = depth;
                        }
                        break;
                    case 4: // ElementEnd
                        if (item != null) { yield return item; current = null; }
                        depth--;
                        break;
                    case 5: case 36: // Property, PropertyWithConverter
                        if (item != null) Set(item, property(r.ReadInt16()), r.ReadString());
                        break;
                    case 35: // PropertyWithExtension: {x:Static Type.Member} names the member as an AttributeInfo
                        if (item != null)
                        {
                            string name = property(r.ReadInt16()); r.ReadInt16();
                            var member = attributes[r.ReadInt16()];
                            FieldInfo field = navi.GetType(types[member.Key], true).GetField(member.Value, BindingFlags.Public | BindingFlags.Static);
                            Set(item, name, (string)field.GetValue(null));
                        }
                        break;
                    case 7: // PropertyComplexStart: a {Binding}
                        if (item != null)
                        {
                            string name = property(r.ReadInt16());
                            item.ActionBound |= name == "ActionMessage";
                            item.LabelBound |= name == "DisplayName";
                        }
                        break;
                }
                baml.Position = end;
            }
        }

        private static void Set(Item item, string property, string value)
        {
            if (property == "Name") item.Name = value;
            else if (property == "ActionMessage") item.Action = value;
            else if (property == "DisplayName") item.Label = value;
        }

        // The size of a variable-size record counts its own encoded length too.
        private static long Read7BitInt(BinaryReader r)
        {
            int value = 0, shift = 0;
            byte b;
            do { b = r.ReadByte(); value |= (b & 0x7F) << shift; shift += 7; } while ((b & 0x80) != 0);
            return value;
        }

        /// <summary>
        /// Each item carries the string of the ActionString constant its name names: the part
        /// after the first underscore in capitals, or the constant that <paramref name="named"/>
        /// gives where the name is spelled otherwise. Items in <paramref name="noConstant"/> name no
        /// constant (and keep their bound action). Every item has a label but those in
        /// <paramref name="noLabel"/>, whose constant has no comment to take a label from.
        /// </summary>
        public static void AssertItemsCarryTheirActions(Assembly navi, string actionString, IDictionary<string, string> named, string[] noConstant, string[] noLabel)
        {
            List<Item> items = Read(navi);
            Type actions = navi.GetType(actionString, true);
            Assert.NotEmpty(items);

            foreach (Item item in items)
            {
                string where = item.Control + "/" + item.Name;
                Assert.True(noLabel.Contains(item.Name) || item.LabelBound || !string.IsNullOrEmpty(item.Label), where + " has no label");
                if (!named.TryGetValue(item.Name, out string constant))
                    constant = item.Name.Substring(item.Name.IndexOf('_') + 1).ToUpperInvariant();
                FieldInfo field = actions.GetField(constant, BindingFlags.Public | BindingFlags.Static);
                if (noConstant.Contains(item.Name))
                {
                    Assert.True(field == null && item.ActionBound, where);
                    continue;
                }
                Assert.True(field != null, where + " names no constant " + constant);
                Assert.True((string)field.GetValue(null) == item.Action, where + " carries " + item.Action + ", not " + constant);
            }
        }
    }
}
