using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Costura
{
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Costura", "6.0.0.0")]
    internal static class AssemblyLoader
    {
        static object nullCacheLock = new object();
        static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
        static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        static Dictionary<string, string> symbolNames = new Dictionary<string, string>();

        static AssemblyLoader()
        {
            assemblyNames.Add("bouncycastle.cryptography", "costura.bouncycastle.cryptography.dll.compressed");
            assemblyNames.Add("closedxml", "costura.closedxml.dll.compressed");
            assemblyNames.Add("closedxml.parser", "costura.closedxml.parser.dll.compressed");
            symbolNames.Add("closedxml", "costura.closedxml.pdb.compressed");
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            symbolNames.Add("costura", "costura.costura.pdb.compressed");
            assemblyNames.Add("devexpress.bonusskins.v22.2", "costura.devexpress.bonusskins.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.charts.v22.2.core", "costura.devexpress.charts.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.codeparser.v22.2", "costura.devexpress.codeparser.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.data.desktop.v22.2", "costura.devexpress.data.desktop.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.data.v22.2", "costura.devexpress.data.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.dataaccess.v22.2", "costura.devexpress.dataaccess.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.dataaccess.v22.2.ui", "costura.devexpress.dataaccess.v22.2.ui.dll.compressed");
            assemblyNames.Add("devexpress.datavisualization.v22.2.core", "costura.devexpress.datavisualization.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.diagram.v22.2.core", "costura.devexpress.diagram.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.drawing.v22.2", "costura.devexpress.drawing.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.images.v22.2", "costura.devexpress.images.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.office.v22.2.core", "costura.devexpress.office.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.pdf.v22.2.core", "costura.devexpress.pdf.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.pdf.v22.2.drawing", "costura.devexpress.pdf.v22.2.drawing.dll.compressed");
            assemblyNames.Add("devexpress.pivotgrid.v22.2.core", "costura.devexpress.pivotgrid.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.printing.v22.2.core", "costura.devexpress.printing.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.richedit.v22.2.core", "costura.devexpress.richedit.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.richedit.v22.2.export", "costura.devexpress.richedit.v22.2.export.dll.compressed");
            assemblyNames.Add("devexpress.sparkline.v22.2.core", "costura.devexpress.sparkline.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.utils.v22.2", "costura.devexpress.utils.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.utils.v22.2.ui", "costura.devexpress.utils.v22.2.ui.dll.compressed");
            assemblyNames.Add("devexpress.xpo.v22.2", "costura.devexpress.xpo.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtrabars.v22.2", "costura.devexpress.xtrabars.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtracharts.v22.2", "costura.devexpress.xtracharts.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtracharts.v22.2.extensions", "costura.devexpress.xtracharts.v22.2.extensions.dll.compressed");
            assemblyNames.Add("devexpress.xtracharts.v22.2.wizard", "costura.devexpress.xtracharts.v22.2.wizard.dll.compressed");
            assemblyNames.Add("devexpress.xtradiagram.v22.2", "costura.devexpress.xtradiagram.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtraeditors.v22.2", "costura.devexpress.xtraeditors.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtragauges.v22.2.core", "costura.devexpress.xtragauges.v22.2.core.dll.compressed");
            assemblyNames.Add("devexpress.xtragrid.v22.2", "costura.devexpress.xtragrid.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtralayout.v22.2", "costura.devexpress.xtralayout.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtranavbar.v22.2", "costura.devexpress.xtranavbar.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtrapivotgrid.v22.2", "costura.devexpress.xtrapivotgrid.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtraprinting.v22.2", "costura.devexpress.xtraprinting.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtrareports.v22.2", "costura.devexpress.xtrareports.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtrareports.v22.2.extensions", "costura.devexpress.xtrareports.v22.2.extensions.dll.compressed");
            assemblyNames.Add("devexpress.xtrarichedit.v22.2", "costura.devexpress.xtrarichedit.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtratreelist.v22.2", "costura.devexpress.xtratreelist.v22.2.dll.compressed");
            assemblyNames.Add("devexpress.xtraverticalgrid.v22.2", "costura.devexpress.xtraverticalgrid.v22.2.dll.compressed");
            assemblyNames.Add("documentformat.openxml", "costura.documentformat.openxml.dll.compressed");
            assemblyNames.Add("documentformat.openxml.framework", "costura.documentformat.openxml.framework.dll.compressed");
            assemblyNames.Add("entityframework", "costura.entityframework.dll.compressed");
            assemblyNames.Add("entityframework.sqlserver", "costura.entityframework.sqlserver.dll.compressed");
            assemblyNames.Add("enums.net", "costura.enums.net.dll.compressed");
            symbolNames.Add("enums.net", "costura.enums.net.pdb.compressed");
            assemblyNames.Add("excelnumberformat", "costura.excelnumberformat.dll.compressed");
            assemblyNames.Add("extendednumerics.bigdecimal", "costura.extendednumerics.bigdecimal.dll.compressed");
            assemblyNames.Add("icsharpcode.sharpziplib", "costura.icsharpcode.sharpziplib.dll.compressed");
            symbolNames.Add("icsharpcode.sharpziplib", "costura.icsharpcode.sharpziplib.pdb.compressed");
            assemblyNames.Add("itextsharp", "costura.itextsharp.dll.compressed");
            assemblyNames.Add("mathnet.numerics", "costura.mathnet.numerics.dll.compressed");
            assemblyNames.Add("microsoft.bcl.hashcode", "costura.microsoft.bcl.hashcode.dll.compressed");
            assemblyNames.Add("microsoft.csharp", "costura.microsoft.csharp.dll.compressed");
            assemblyNames.Add("microsoft.io.recyclablememorystream", "costura.microsoft.io.recyclablememorystream.dll.compressed");
            assemblyNames.Add("npoi.core", "costura.npoi.core.dll.compressed");
            symbolNames.Add("npoi.core", "costura.npoi.core.pdb.compressed");
            assemblyNames.Add("npoi.ooxml", "costura.npoi.ooxml.dll.compressed");
            symbolNames.Add("npoi.ooxml", "costura.npoi.ooxml.pdb.compressed");
            assemblyNames.Add("npoi.openxml4net", "costura.npoi.openxml4net.dll.compressed");
            symbolNames.Add("npoi.openxml4net", "costura.npoi.openxml4net.pdb.compressed");
            assemblyNames.Add("npoi.openxmlformats", "costura.npoi.openxmlformats.dll.compressed");
            symbolNames.Add("npoi.openxmlformats", "costura.npoi.openxmlformats.pdb.compressed");
            assemblyNames.Add("nsax", "costura.nsax.dll.compressed");
            assemblyNames.Add("rbush", "costura.rbush.dll.compressed");
            assemblyNames.Add("sixlabors.fonts", "costura.sixlabors.fonts.dll.compressed");
            assemblyNames.Add("sixlabors.imagesharp", "costura.sixlabors.imagesharp.dll.compressed");
            assemblyNames.Add("system.buffers", "costura.system.buffers.dll.compressed");
            assemblyNames.Add("system.componentmodel.composition", "costura.system.componentmodel.composition.dll.compressed");
            assemblyNames.Add("system.componentmodel.dataannotations", "costura.system.componentmodel.dataannotations.dll.compressed");
            assemblyNames.Add("system.data.datasetextensions", "costura.system.data.datasetextensions.dll.compressed");
            assemblyNames.Add("system.data", "costura.system.data.dll.compressed");
            assemblyNames.Add("system.data.sqlite", "costura.system.data.sqlite.dll.compressed");
            assemblyNames.Add("system.data.sqlite.ef6", "costura.system.data.sqlite.ef6.dll.compressed");
            assemblyNames.Add("system.data.sqlite.linq", "costura.system.data.sqlite.linq.dll.compressed");
            assemblyNames.Add("system.deployment", "costura.system.deployment.dll.compressed");
            assemblyNames.Add("system.diagnostics.diagnosticsource", "costura.system.diagnostics.diagnosticsource.dll.compressed");
            assemblyNames.Add("system", "costura.system.dll.compressed");
            assemblyNames.Add("system.drawing", "costura.system.drawing.dll.compressed");
            assemblyNames.Add("system.io.compression.filesystem", "costura.system.io.compression.filesystem.dll.compressed");
            assemblyNames.Add("system.io.packaging", "costura.system.io.packaging.dll.compressed");
            assemblyNames.Add("system.memory", "costura.system.memory.dll.compressed");
            assemblyNames.Add("system.numerics", "costura.system.numerics.dll.compressed");
            assemblyNames.Add("system.numerics.vectors", "costura.system.numerics.vectors.dll.compressed");
            assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll.compressed");
            assemblyNames.Add("system.security.cryptography.xml", "costura.system.security.cryptography.xml.dll.compressed");
            assemblyNames.Add("system.text.encoding.codepages", "costura.system.text.encoding.codepages.dll.compressed");
            assemblyNames.Add("system.threading.tasks.extensions", "costura.system.threading.tasks.extensions.dll.compressed");
            assemblyNames.Add("system.valuetuple", "costura.system.valuetuple.dll.compressed");
            assemblyNames.Add("system.windows.forms", "costura.system.windows.forms.dll.compressed");
            assemblyNames.Add("system.xml", "costura.system.xml.dll.compressed");
            assemblyNames.Add("system.xml.linq", "costura.system.xml.linq.dll.compressed");
            assemblyNames.Add("windowsbase", "costura.windowsbase.dll.compressed");
            assemblyNames.Add("zstring", "costura.zstring.dll.compressed");
        }


        static string CultureToString(CultureInfo culture)
        {
            if (culture == null) return string.Empty;
            return culture.Name;
        }


        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;
            var assemblies = currentDomain.GetAssemblies();

            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();

                if (string.Equals(assemblyName.Name, name.Name, StringComparison.OrdinalIgnoreCase) && string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.OrdinalIgnoreCase))
                    return assembly;
            }

            return null;
        }

        static string GetAssemblyResourceName(AssemblyName requestedAssemblyName)
        {
            var name = requestedAssemblyName.Name.ToLowerInvariant();

            if (requestedAssemblyName.CultureInfo != null && !String.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
                name = (CultureToString(requestedAssemblyName.CultureInfo) + "." + name).ToLowerInvariant();

            return name;
        }

        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;
            
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
                destination.Write(buffer, 0, read);
        }

        static Stream LoadStream(string fullName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();

            if (fullName.EndsWith(".compressed"))
            {
                using (var stream = executingAssembly.GetManifestResourceStream(fullName))
                using (var deflateStream = new DeflateStream(stream, CompressionMode.Decompress))
                {
                    var memStream = new MemoryStream();
                    CopyTo(deflateStream, memStream);
                    memStream.Position = 0;
                    return memStream;
                }
            }

            return executingAssembly.GetManifestResourceStream(fullName);
        }

        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName)) return LoadStream(resourceName);
            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var assemblyResourceName = GetAssemblyResourceName(requestedAssemblyName);
            
            byte[] assemblyBytes;

            using (var assemblyStream = LoadStream(assemblyNames, assemblyResourceName))
            {
                if (assemblyStream == null) return null;
                assemblyBytes = ReadStream(assemblyStream);
            }

            using (var symbolsStream = LoadStream(symbolNames, assemblyResourceName))
            {
                if (symbolsStream != null)
                {
                    var symbolsBytes = ReadStream(symbolsStream);
                    return Assembly.Load(assemblyBytes, symbolsBytes);
                }
            }

            return Assembly.Load(assemblyBytes);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            var assemblyName = e.Name;
            var requestedAssemblyName = new AssemblyName(assemblyName);

            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(assemblyName)) return null;
            }
            
            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            if (existingAssembly != null) return existingAssembly;
            
            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);

            if (assembly == null)
            {
                lock (nullCacheLock)
                {
                    nullCache[assemblyName] = true;
                }


                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
#pragma warning disable SYSLIB0044,SYSLIB0037 // 'Assembly.Load(AssemblyName)' is obsolete: 'managed and mixed C++ modules cannot be made retargetable'
                    assembly = Assembly.Load(requestedAssemblyName);
#pragma warning restore SYSLIB0044,SYSLIB0037
            }

            return assembly;
        }

        static int isAttached;

        public static void Attach(bool subscribe)
        {
            if (Interlocked.Exchange(ref isAttached, 1) == 1) return;
            
            if (subscribe)
            {
                var currentDomain = AppDomain.CurrentDomain;
                currentDomain.AssemblyResolve += ResolveAssembly;
            }
        }
    }
}
