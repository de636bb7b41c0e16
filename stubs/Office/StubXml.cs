// Stand-in for the office programs' file formats: the one plain XML form that the Excel, PowerPoint,
// Word and Access stand-ins read and write (see README). The root element is the document object;
// a child element names a property of its parent that holds an object or a collection, and inside a
// collection each child element is one item; attributes set plain properties by name, converted to
// the property's type; an element's own text sets its Text property.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Microsoft.Office.Core
{
    public static class StubXml
    {
        public static T Load<T>(string path) where T : new()
        {
            var doc = new XmlDocument();
            doc.Load(path);
            var root = new T();
            Fill(root, doc.DocumentElement, null);
            return root;
        }

        public static void Fill(object obj, XmlElement el, object parent)
        {
            var t = obj.GetType();
            var pp = Member(t, "Parent") as PropertyInfo;
            if (parent != null && pp != null && pp.CanWrite && pp.GetValue(obj) == null && pp.PropertyType.IsInstanceOfType(parent))
                pp.SetValue(obj, parent);
            Attributes(obj, el);
            var text = el.ChildNodes.OfType<XmlNode>().Where(n => n is XmlText || n is XmlCDataSection).Select(n => n.Value).ToArray();
            if (text.Length > 0)
                Set(obj, Need(t, "Text"), string.Concat(text));
            foreach (var child in el.ChildNodes.OfType<XmlElement>())
            {
                var m = Need(t, child.Name);
                var value = Get(obj, m);
                if (value == null)
                {
                    value = Create(Type(m), child.Name);
                    Set(obj, m, value);
                }
                if (Item(value.GetType()) is Type item)
                {
                    Attributes(value, child);
                    var add = value.GetType().GetMethods().First(x => x.Name == "Add" && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType == item);
                    foreach (var e in child.ChildNodes.OfType<XmlElement>())
                    {
                        var it = Create(item, e.Name);
                        Fill(it, e, obj);
                        add.Invoke(value, new[] { it });
                    }
                }
                else
                    Fill(value, child, obj);
            }
        }

        // An element's attributes set the object's plain properties by name.
        static void Attributes(object obj, XmlElement el)
        {
            foreach (XmlAttribute a in el.Attributes)
                Set(obj, Need(obj.GetType(), a.Name), Convert(a.Value, Type(Need(obj.GetType(), a.Name))));
        }

        public static void Save(object root, string path)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(Write(doc, root, Name(root.GetType()), new ArrayList()));
            doc.Save(path);
        }

        static XmlElement Write(XmlDocument doc, object obj, string name, ArrayList seen)
        {
            var el = doc.CreateElement(name);
            seen.Add(obj);
            object fresh = null;   // a new object of the type: values equal to its own need not be written
            try { fresh = Activator.CreateInstance(obj.GetType()); } catch { }
            foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || p.Name == "Parent" || p.Name == "Application")
                    continue;
                var v = p.GetValue(obj);
                if (v == null || seen.Contains(v))
                    continue;
                if (v is string || v is bool || v is Enum || v.GetType().IsPrimitive || v is decimal || v is DateTime)
                {
                    if (!v.Equals(fresh != null ? p.GetValue(fresh) : p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null))
                        el.SetAttribute(p.Name, v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString());
                }
                else if (Item(v.GetType()) != null)
                {
                    var list = doc.CreateElement(p.Name);
                    foreach (var it in (IEnumerable)v)
                        if (it != null && !seen.Contains(it))
                            list.AppendChild(Write(doc, it, Name(it.GetType()), seen));
                    if (list.HasChildNodes) el.AppendChild(list);
                }
                else if (!v.GetType().IsValueType)
                {
                    var child = Write(doc, v, p.Name, seen);
                    if (child.HasAttributes || child.HasChildNodes) el.AppendChild(child);
                }
            }
            return el;
        }

        static string Name(Type t) => t.Name.TrimStart('_');

        // The item type of a stand-in collection, or null for a plain object.
        static Type Item(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(StubCollection<>))
                    return t.GetGenericArguments()[0];
            return null;
        }

        // The element's name picks a derived type where one is named so; an interface or abstract
        // type is made through its plain-named class (_Worksheet -> Worksheet).
        static object Create(Type t, string name)
        {
            var named = t.Assembly.GetType(t.Namespace + "." + name);
            if (named != null && t.IsAssignableFrom(named) && !named.IsAbstract && !named.IsInterface) t = named;
            if (t.IsInterface || t.IsAbstract) t = t.Assembly.GetType(t.Namespace + "." + t.Name.TrimStart('_')) ?? t;
            if (t.IsInterface || t.IsAbstract) t = t.Assembly.GetType(t.Namespace + "." + t.Name + "Class") ?? t;   // Name -> NameClass
            return Activator.CreateInstance(t);
        }

        static MemberInfo Member(Type t, string name)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.Instance;
            return (MemberInfo)t.GetProperties(all).Where(p => p.GetIndexParameters().Length == 0).FirstOrDefault(p => p.Name == name)
                ?? (MemberInfo)t.GetFields(all).FirstOrDefault(f => f.Name == name)
                ?? t.GetProperties(all).Where(p => p.GetIndexParameters().Length == 0).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        static MemberInfo Need(Type t, string name) =>
            Member(t, name) ?? throw new FormatException(t.Name + " has no property " + name);

        static Type Type(MemberInfo m) => m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType;
        static object Get(object o, MemberInfo m) => m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);
        static void Set(object o, MemberInfo m, object v)
        {
            if (m is PropertyInfo p) p.SetValue(o, v);
            else ((FieldInfo)m).SetValue(o, v);
        }

        public static object Convert(string s, Type t)
        {
            var inv = CultureInfo.InvariantCulture;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(bool)) return bool.Parse(s);
            if (t == typeof(object))
            {
                if (bool.TryParse(s, out var b)) return b;
                if (double.TryParse(s, NumberStyles.Float, inv, out var d)) return d;
                return s;
            }
            return System.Convert.ChangeType(s, t, inv);
        }
    }
}
