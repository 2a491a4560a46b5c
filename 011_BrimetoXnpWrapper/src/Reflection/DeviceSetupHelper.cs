namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// A class containing protocol information and protocol initialization helper methods.
    /// </summary>
    public static class DeviceSetupHelper
    {
        /// <summary>
        /// Patterns are kept distinct by AddProtocolAssemblySearchPattern and are cleared on
        /// Reload, unlike AdditionalAssemblySearchPatterns, which survive a reload.
        /// </summary>
        private static List<string> ProtocolAssemblySearchPatterns { get; set; }

        #region External Properties

        /// <summary>
        /// Gets or sets a value indicating whether to load the default XNP protocol Type libraries when the library is loaded.
        /// </summary>
        public static bool LoadDefaultAssemblies { get; set; }

        /// <summary>
        /// Gets the protocol value types and associated information.
        /// </summary>
        public static TypeCollection ValueTypes { get; private set; }

        /// <summary>
        /// Gets the protocol request function types and associated information.
        /// </summary>
        public static FunctionMap RequestFunctions { get; private set; }

        /// <summary>
        /// Gets the protocol response function types and associated information.
        /// </summary>
        public static FunctionMap ResponseFunctions { get; private set; }

        /// <summary>
        /// Gets the protocol device event function types and associated information.
        /// </summary>
        public static FunctionMap DeviceEventFunctions { get; private set; }

        /// <summary>
        /// Gets the protocol client event function types and associated information.
        /// </summary>
        public static FunctionMap ClientEventFunctions { get; private set; }

        /// <summary>
        /// Gets the protocol trace channel types and associated information.
        /// </summary>
        public static TraceChannelMap TraceChannels { get; private set; }

        /// <summary>
        /// Gets the protocol variable types and associated information.
        /// </summary>
        public static VariableMap Variables { get; private set; }

        /// <summary>
        /// Gets all the device type enumeration types.
        /// </summary>
        public static List<Type> DeviceTypeEnumTypes { get; private set; }

        /// <summary>
        /// Gets all the device capabilities enumeration types.
        /// </summary>
        public static List<Type> CapabilityIdEnumTypes { get; private set; }

        /// <summary>
        /// Gets the protocol enum types and associated information.
        /// </summary>
        public static List<Type> EnumTypes { get; private set; }

        /// <summary>
        /// Gets or sets a list of additional assemblies, which the wrapper will try to load when starting.
        /// <para> Note: If you are using Paths that may differ between platforms you should you wildcards to
        /// specify the path. For example if you are using Unity and running from the Editor and then on a device
        /// you might use <c>"*\Assets\Plugins\Managed"</c> Wild card characters will find all the assemblies under
        /// all the directories the wild cards match based on the OS setting. This also means that the path must match the
        /// path up to the wildcard. Also on windows paths are not case sensitive. If the additional paths are absolute, they 
        /// "should" not need to use wildcards and should be used instead of AdditionalAssemblyPaths.</para>
        /// </summary>
        public static List<string> AdditionalAssemblySearchPatterns { get; private set; }

        /// <summary>
        /// Gets or sets a list of additional paths, which the wrapper will try to load when starting.
        /// <para> Note: If you are using paths that may differ between platforms you should you wildcards to
        /// specify the path. For example if you are using Unity and running from the Editor and then on a device
        /// you might use <c>"*\Assets\Plugins\Managed"</c> Wild card characters will find all the assemblies under
        /// all the directories the wild cards match based on the OS setting. This also means that the path must match the
        /// path up to the wildcard. Also on windows paths are not case sensitive. The paths should be absolute, and they
        /// "should" not need to use wildcards as the paths will be searched recursively. Use AdditionalAssemblyPaths over
        /// AdditionalAssemblySearchPatterns when the paths are absolute.</para>
        /// </summary>
        public static List<string> AdditionalAssemblyPaths { get; private set; }

        /// <summary>
        /// Gets a list of Protocols Loaded.
        /// </summary>
        public static List<Assembly> LoadedAssemblies { get; private set; }

        #endregion External Properties

        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="DeviceSetupHelper"/> class.
        /// </summary>
        static DeviceSetupHelper()
        {
            // Every collection must exist before Initialize runs, because loading assemblies fills
            // them in place.
            ValueTypes = new TypeCollection("ValueTypes");
            RequestFunctions = new FunctionMap();
            ResponseFunctions = new FunctionMap();
            DeviceEventFunctions = new FunctionMap();
            ClientEventFunctions = new FunctionMap();
            TraceChannels = new TraceChannelMap();
            EnumTypes = new List<Type>();
            DeviceTypeEnumTypes = new List<Type>();
            CapabilityIdEnumTypes = new List<Type>();
            Variables = new VariableMap();
            LoadedAssemblies = new List<Assembly>();
            AdditionalAssemblyPaths = new List<string>();
            ProtocolAssemblySearchPatterns = new List<string>();
            AdditionalAssemblySearchPatterns = new List<string>();
            // Set before Initialize so the first load includes the default pattern. A caller can
            // only change it afterwards and then call Reload.
            LoadDefaultAssemblies = true;

            // Scanning runs inside the static constructor, so the first touch of any member of
            // this class searches disk and loads assemblies.
            Initialize();
        }
        #endregion

        #region External Methods

        /// <summary>
        /// Gets all the protocol definitations the helper needs to encode, decode and operate on data and messages.
        /// </summary>
        public static void Reload()
        {
            // Clear empties the catalogues and LoadedAssemblies; without it LoadAssembly would
            // skip every assembly already seen and nothing would be found again.
            Clear();
            Initialize();
        }

        /// <summary>
        /// Tells the Helper to load assemblies containing Protocol Definitions.
        /// </summary>
        /// <param name="assembly">The assembly to try and load.</param>
        public static void Load(Assembly assembly)
        {
            LoadAssembly(assembly);
        }

        /// <summary>
        /// Determines a device name from a device type.
        /// </summary>
        /// <param name="deviceType">The device type to retrieve the name from.</param>
        /// <returns>A string containing the name of the device type identifier.</returns>
        /// <exception cref="Exception">Occurs if the type cannot be determined.</exception>
        public static string GetDeviceName(int deviceType)
        {
            // If no DeviceType enum has a member with this value, Enum.GetName returns null, so
            // the result can be null and not only empty.
            string retValue = string.Empty;

            foreach (Type type in DeviceTypeEnumTypes)
            {
                // The first enum that names the value wins, so with several protocol assemblies
                // the load order decides the name.
                retValue = Enum.GetName(type, deviceType);
                if (!string.IsNullOrEmpty(retValue))
                {
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Retrieves descriptor information for a variable identifier.
        /// </summary>
        /// <param name="variableId">The variable identifier.</param>
        /// <returns>Descriptor information for the variable.</returns>
        public static VariableIdDescriptor GetVariableDescriptor(ushort variableId)
        {
            // Unknown identifiers still get a descriptor, with empty name and description.
            VariableIdDescriptor retValue = new VariableIdDescriptor(variableId, string.Empty, string.Empty);

            if (Variables.ContainsKey(variableId))
            {
                // The name is the variable class name, not a name taken from an enum.
                retValue.Name = Variables[variableId].GetType().Name;
                object[] attributes = Variables[variableId].GetType().GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Any())
                {
                    retValue.Description = ((DescriptionAttribute)attributes[0]).Description;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Retrieves descriptor information for a device capability identifier.
        /// </summary>
        /// <param name="capabilityId">The capability identifier.</param>
        /// <returns>Descriptor information for the capability.</returns>
        public static CapabilityIdDescriptor GetCapabilityDescriptor(int capabilityId)
        {
            CapabilityIdDescriptor retValue = new CapabilityIdDescriptor(capabilityId, string.Empty, string.Empty);

            foreach (Type type in CapabilityIdEnumTypes)
            {
                // Name is overwritten on each pass, so an unmatched identifier ends with a null
                // Name rather than the empty string it started with.
                retValue.Name = Enum.GetName(type, capabilityId);
                if (!string.IsNullOrEmpty(retValue.Name))
                {
                    // GetName returned a declared member name, so GetMember finds at least one
                    // entry here.
                    object[] descriptions = type.GetMember(retValue.Name)[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (!descriptions.Any())
                    {
                        break;
                    }

                    retValue.Description = ((DescriptionAttribute)descriptions[0]).Description;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Loads an assembly into the DeviceSetupHelper.
        /// </summary>
        /// <param name="assembly">The assembly to be loaded.</param>
        public static void LoadAssembly(Assembly assembly)
        {
            // Loading is idempotent per assembly, so calling Load twice does not add duplicate
            // enum types.
            if (LoadedAssemblies.Contains(assembly))
            {
                return;
            }

            // Each catalogue keeps the first definition seen for a key, so the order in which
            // assemblies are loaded decides which definition wins.
            FindAllValueTypes(assembly);
            FindAllFunctions(assembly);
            FindAllDeviceTypeEnumTypes(assembly);
            FindAllTraceChannels(assembly);
            FindAllVariables(assembly);

            // The assembly is marked loaded only after all scans succeed, so if one throws the
            // next call scans it again.
            LoadedAssemblies.Add(assembly);
        }

        #endregion External Methods

        #region Internal Methods

        /// <summary>
        /// Compiles a list of possible paths, that might contain protocol dlls.
        /// </summary>
        /// <returns>A list of possible path names.</returns>
        internal static DirectoryInfo[] GetAvaliblePaths()
        {
            List<DirectoryInfo> retValue = new List<DirectoryInfo>();

            // * add current path
            string cb = Assembly.GetExecutingAssembly().GetName().CodeBase;
            string ab = Path.GetDirectoryName(cb.Substring((Uri.UriSchemeFile + Uri.SchemeDelimiter).Length - 2));
            if (cb.StartsWith(Uri.UriSchemeFile + Uri.SchemeDelimiter + "/") && Path.DirectorySeparatorChar == '\\') // * "file:///C:/..." on Windows; on Linux the third "/" starts the path
            {
                ab = Path.GetDirectoryName(cb.Substring((Uri.UriSchemeFile + Uri.SchemeDelimiter + "/").Length));
            }

            if (ab != null)
            {
                retValue.Add(new DirectoryInfo(ab));
            }

            // * add calling assembly's location
            cb = Assembly.GetCallingAssembly().GetName().CodeBase;
            ab = Path.GetDirectoryName(cb.Substring((Uri.UriSchemeFile + Uri.SchemeDelimiter).Length - 2));
            if (cb.StartsWith(Uri.UriSchemeFile + Uri.SchemeDelimiter + "/") && Path.DirectorySeparatorChar == '\\') // * "file:///C:/..." on Windows; on Linux the third "/" starts the path
            {
                ab = Path.GetDirectoryName(cb.Substring((Uri.UriSchemeFile + Uri.SchemeDelimiter + "/").Length));
            }

            if (ab != null)
            {
                retValue.Add(new DirectoryInfo(ab));
            }

            // * add current working dir
            retValue.Add(new DirectoryInfo(Directory.GetCurrentDirectory()));

            // * add any additonal paths from the external object
            if ((AdditionalAssemblyPaths != null) && (AdditionalAssemblyPaths.Count > 0))
            {
                foreach (string directory in AdditionalAssemblyPaths)
                {
                    retValue.Add(new DirectoryInfo(directory));
                }
            }

            return retValue.ToArray();
        }

        /// <summary>
        /// Retrieves the XNP protocol assembly, from a list of paths, that match the wild card patterns in the ProtocolAssemblySearchPattern.
        /// <para>If there are more than one matching the specified criteria the paths may influence the order of the paths that are returned.</para>
        /// </summary>
        /// <param name="paths">The list of paths to search.</param>
        /// <param name="assemblies">The List to add the LoadedAssemblies to.</param>
        /// <param name="searchPattern">The pattern to search for.</param>
        /// <param name="assemblyVersions">A collection containing version information to match the assemblies version against.</param>
        internal static void GetProtocolAssemblies(DirectoryInfo[] paths, ref List<Assembly> assemblies, string searchPattern, List<VersionTagAttribute> assemblyVersions)
        {
            if ((paths == null) || (paths.Length == 0))
            {
                return;
            }

            foreach (DirectoryInfo dir in paths)
            {
                try
                {
                    // A missing or unreadable directory throws here and the outer catch moves on
                    // to the next path.
                    FileInfo[] files = dir.GetFiles(searchPattern, SearchOption.AllDirectories);
                    if (files.Length != 0)
                    {
                        foreach (FileInfo fi in files)
                        {
                            Assembly a;
                            try
                            {
                                // LoadFrom loads the file into the process for good, even when the
                                // checks below then reject it.
                                a = Assembly.LoadFrom(fi.FullName);
                            }
                            catch
                            {
                                continue;
                            }

                            if (a == null)
                            {
                                continue;
                            }

                            if (a.GetCustomAttributes(typeof(ProtocolAttribute), true).Length == 0)
                            {
                                continue;
                            }

                            // * Check the Framework Platform
                            object[] frameworkAttribs = a.GetCustomAttributes(typeof(FrameworkPlatformAttribute), false);
                            if (frameworkAttribs.Length == 0)
                            {
                                continue;
                            }

                            FrameworkPlatformAttribute fwAttrib = frameworkAttribs[0] as FrameworkPlatformAttribute;
                            // Only assemblies marked for the Net40 platform are accepted; a build
                            // for another platform is skipped.
                            if ((fwAttrib == null) || (fwAttrib.Platform != FrameworkPlatforms.Net40)) // * PC Platform
                            {
                                continue;
                            }

                            // * check version, if null or 0 set to latest
                            if ((assemblyVersions != null) && (assemblyVersions.Count > 0))
                            {
                                // * Check the versioning meets the requirements.
                                VersionTagAttribute[] versionTagAttributes = (VersionTagAttribute[])a.GetCustomAttributes(typeof(VersionTagAttribute), false);
                                // When versions are given, an assembly must carry exactly one
                                // VersionTag that matches one of them on both tag and number.
                                if (versionTagAttributes.Length != 1 || !assemblyVersions.Where(x => x.Tag == versionTagAttributes[0].Tag && x.Number == versionTagAttributes[0].Number).Any())
                                {
                                    continue;
                                }
                            }

                            // * Add it to the list.
                            if (assemblies.Contains(a) == false)
                            {
                                assemblies.Add(a);
                            }
                        }
                    }
                }
                catch (Exception) // * Ignore this exception and try next path.
                {
                }
            }
        }

        /// <summary>
        /// Retrieves the XNP protocol assembly, from a list of paths, that match the wild card patterns in the ProtocolAssemblySearchPattern.
        /// <para>If there are more than one matching the specified criteria the paths may influence the order of the paths that are returned.</para>
        /// </summary>
        /// <param name="paths">List of paths to search.</param>
        /// <returns>List of assemblies if found, else returns null.</returns>
        internal static IEnumerable<Assembly> GetProtocolAssemblies(DirectoryInfo[] paths)
        {
            if ((paths == null) || (paths.Length == 0))
            {
                return null;
            }

            List<Assembly> assemblies = new List<Assembly>();
            foreach (string searchPattern in ProtocolAssemblySearchPatterns)
            {
                // Passing null versions accepts any version, so every matching assembly is loaded.
                GetProtocolAssemblies(paths, ref assemblies, searchPattern, null);
            }

            // Returns null rather than an empty list, and callers check for that.
            if (assemblies.Count == 0)
            {
                return null;
            }

            return assemblies;
        }
        #endregion Internal Methods

        #region Private Methods
        private static void Clear()
        {
            ValueTypes.Clear();
            RequestFunctions.Clear();
            ResponseFunctions.Clear();
            DeviceEventFunctions.Clear();
            ClientEventFunctions.Clear();
            TraceChannels.Clear();
            EnumTypes.Clear();
            DeviceTypeEnumTypes.Clear();
            CapabilityIdEnumTypes.Clear();
            Variables.Clear();
            // The search patterns are cleared so Initialize can rebuild them from
            // LoadDefaultAssemblies and the additional patterns.
            ProtocolAssemblySearchPatterns.Clear();
            LoadedAssemblies.Clear();
        }

        private static void Initialize()
        {
            // add the search patterns
            if (LoadDefaultAssemblies)
            {
                AddProtocolAssemblySearchPattern("Brimeto.Types*.dll");
            }

            // Added after the default pattern, so the paths are searched first with the default
            // pattern.
            foreach (string pattern in AdditionalAssemblySearchPatterns)
            {
                AddProtocolAssemblySearchPattern(pattern);
            }

            // get the paths to search
            DirectoryInfo[] paths = GetAvaliblePaths();

            // find the assebmlies
            if (paths != null)
            {
                IEnumerable<Assembly> assemblies = GetProtocolAssemblies(paths);
                if (assemblies != null)
                {
                    foreach (Assembly assembly in assemblies)
                    {
                        LoadAssembly(assembly);
                    }
                }
            }
        }

        private static void AddProtocolAssemblySearchPattern(string searchPattern)
        {
            // make sure it hasn't been added
            foreach (string pattern in ProtocolAssemblySearchPatterns)
            {
                // Matching is ordinal and case-sensitive, so patterns that differ only in case are
                // both kept.
                if (pattern.Equals(searchPattern))
                {
                    return;
                }
            }

            ProtocolAssemblySearchPatterns.Add(searchPattern);
        }

        private static void FindAllValueTypes(Assembly assembly)
        {
            FindAssemblyValueTypes(assembly, ValueTypes);
        }

        private static void FindAllDeviceTypeEnumTypes(Assembly assembly)
        {
            // Every enum is recorded in EnumTypes; DeviceType and CapabilityId enums are matched
            // by simple name, whatever their namespace.
            foreach (var t in assembly.GetTypes())
            {
                if (t.IsEnum)
                {
                    EnumTypes.Add(t);
                    if (t.Name.Equals("DeviceType"))
                    {
                        DeviceTypeEnumTypes.Add(t);
                    }

                    if (t.Name.Equals("CapabilityId"))
                    {
                        CapabilityIdEnumTypes.Add(t);
                    }
                }
            }
        }

        private static void FindAllFunctions(Assembly assembly)
        {
            // An assembly without a ProtocolInterface attribute contributes no functions at all.
            object[] customAttributes = assembly.GetCustomAttributes(typeof(ProtocolInterfaceAttribute), false);
            foreach (var t in customAttributes)
            {
                ProtocolInterfaceAttribute attrib = t as ProtocolInterfaceAttribute;
                if (attrib != null)
                {
                    // The Id is cast to a byte, so only its low eight bits are compared with
                    // Func_InterfaceId.
                    byte interfaceId = (byte)attrib.Id;
                    FindFunctions<RequestAttribute>(assembly, interfaceId, RequestFunctions);
                    FindFunctions<ResponseAttribute>(assembly, interfaceId, ResponseFunctions);
                    FindFunctions<DeviceEventAttribute>(assembly, interfaceId, DeviceEventFunctions);
                    FindFunctions<ClientEventAttribute>(assembly, interfaceId, ClientEventFunctions);
                }
            }
        }

        private static void FindFunctions<TAttribute>(Assembly assembly, int inferfaceId, FunctionMap functionMap)
        {
            foreach (var t in assembly.GetTypes())
            {
                // Each matching type needs a public parameterless constructor, because
                // Activator.CreateInstance would otherwise throw and abort loading the assembly.
                if (t.GetCustomAttributes(typeof(TAttribute), false).Length != 0 && t.IsSubclassOf(typeof(DeviceFuncBase)))
                {
                    DeviceFuncBase func = (DeviceFuncBase)Activator.CreateInstance(t);
                    // All attributed types are instantiated, but only those whose own interface id
                    // matches are stored, so the same type is built once per interface attribute.
                    if (func.Func_InterfaceId == inferfaceId)
                    {
                        uint funcId = FunctionMap.GetKey(func.Func_InterfaceId, func.Func_Id);
                        // A duplicate interface and function id keeps the first one seen.
                        if (!functionMap.ContainsKey(funcId))
                        {
                            functionMap.Add(funcId, func);
                        }
                    }
                }
            }
        }

        private static void FindAllTraceChannels(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                if (type.Name.Equals("TraceChannel") && type.IsEnum)
                {
                    // This is set once per enum, so a field with no Description inherits the
                    // previous field's description; only the fields before the first description
                    // get "No Description".
                    string description = "No Description";
                    FieldInfo[] fields = type.GetFields();
                    foreach (var fi in fields)
                    {
                        // "value__" is the compiler's backing field that holds an enum's value.
                        // GetFields returns it beside the enum's members, and it has no static
                        // value to read, so it is skipped by name.
                        if (fi.Name != "value__")
                        {
                            int value = Convert.ToInt32(fi.GetValue(null));
                            string key = fi.Name;
                            object[] attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                            foreach (var attribute in attributes)
                            {
                                description = ((DescriptionAttribute)attribute).Description;
                            }

                            // Negative enum values wrap to large uint keys; for example -1 becomes
                            // 0xFFFFFFFF.
                            uint index = (uint)value;
                            if (!TraceChannels.ContainsKey(index))
                            {
                                TraceChannels.Add(index, new TraceChannelInfo(key, description));
                            }
                        }
                    }
                }
            }
        }

        private static void FindAllVariables(Assembly assembly)
        {
            foreach (var t in assembly.GetTypes())
            {
                // Only direct subclasses of VariableType count; a type derived through an
                // intermediate class is skipped.
                if (t.BaseType == typeof(VariableType))
                {
                    object obj = Activator.CreateInstance(t);
                    if (obj is VariableType)
                    {
                        VariableType type = obj as VariableType;
                        if (!Variables.ContainsKey(type.Variable_Id))
                        {
                            Variables.Add(type.Variable_Id, type);
                        }
                    }
                }
            }
        }

        private static void FindAssemblyValueTypes(Assembly assembly, TypeCollection typeCollection)
        {
            foreach (var t in assembly.GetTypes())
            {
                if (t.GetCustomAttributes(typeof(DataAttribute), false).Length != 0 && t.IsSubclassOf(typeof(DeviceValueType)))
                {
                    DeviceValueType dType = (DeviceValueType)Activator.CreateInstance(t);
                    // TypeCollection.Add ignores a Type_Id that is already present, so the first
                    // assembly loaded wins.
                    typeCollection.Add(dType);
                }
            }
        }
        #endregion Private Methods

        #region Public Nested Classes

        /// <summary>
        /// Holds descriptor information for a variable.
        /// </summary>
        public class VariableIdDescriptor
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the variable identifier.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the variable name.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the variable description.
            /// </summary>
            public string Description { get; set; }

            #endregion Public Properties

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="VariableIdDescriptor"/> class.
            /// </summary>
            /// <param name="id">Variable identifier.</param>
            /// <param name="name">Name of the variable.</param>
            /// <param name="description">Description of the variable.</param>
            public VariableIdDescriptor(int id, string name, string description)
            {
                Id = id;
                Name = name;
                Description = description;
            }

            #endregion Constructor
        }

        /// <summary>
        /// Holds descriptor information for a capability.
        /// </summary>
        public class CapabilityIdDescriptor
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the capability identifier.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the capability name.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the capability description.
            /// </summary>
            public string Description { get; set; }

            #endregion Public Properties

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="CapabilityIdDescriptor"/> class.
            /// </summary>
            /// <param name="id">Capability identifier.</param>
            /// <param name="name">Name of the capability.</param>
            /// <param name="description">Description of the capability.</param>
            public CapabilityIdDescriptor(int id, string name, string description)
            {
                Id = id;
                Name = name;
                Description = description;
            }

            #endregion Constructor
        }
        #endregion
    }
}
