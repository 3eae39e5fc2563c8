// Stand-in for the host program: not the platform's own code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using BelnoTor.DvReloadCfg;
using BelnoTor.ToolBase;

namespace BelnoTor.Host
{
    /// <summary>
    /// A job: its tools in run order, created from a job file as the host creates them.
    /// A job file is &lt;Job&gt; with one &lt;Tool Name="..." Class="full class name"&gt; per
    /// tool, holding the &lt;Params&gt; element the tool saves its settings in.
    /// </summary>
    public class Job
    {
        public readonly Dictionary<string, DvTsBase> toolInst = new Dictionary<string, DvTsBase>();
        public readonly List<DvTsBase> Tools = new List<DvTsBase>();
        public string FilePath { get; private set; }
        public TextWriter Output = TextWriter.Null;
        /// <summary>Configurations the job's dvReloadCfg tools asked for, in the order asked.</summary>
        readonly BlockingCollection<string> reloads = new BlockingCollection<string>();
        bool isAuto;

        /// <summary>Kinds of the tools other tools look for by kind; every other tool is Other.</summary>
        static readonly Dictionary<string, ToolType> Kinds = new Dictionary<string, ToolType>
        {
            { "BelnoTor.DvEvaluate.dvEvaluate", ToolType.EvaluateRect },
            { "BelnoTor.DvPutStack.dvStack", ToolType.PutStack }
        };

        public static Job Load(string filePath)
        {
            var job = new Job { FilePath = Path.GetFullPath(filePath) };
            var doc = new XmlDocument();
            doc.Load(job.FilePath);
            foreach (XmlElement el in doc.DocumentElement.SelectNodes("Tool"))
            {
                var tool = job.Create(el.GetAttribute("Name"), el.GetAttribute("Class"));
                tool.LoadParameters(el["Params"] ?? doc.CreateElement("Params"));
            }
            return job;
        }

        public DvTsBase this[string name]
        {
            get { return toolInst[name]; }
        }

        /// <summary>
        /// Creates a tool and adds it to the job: ToolProperty, the shared toolInst, the job's
        /// folder, then InitializeAddTool; its settings are loaded after this.
        /// </summary>
        public DvTsBase Create(string name, string className)
        {
            Assembly.Load("BelnoTor");
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            if (type == null) throw new ArgumentException("No tool class " + className);
            ToolType kind;
            var pty = new ToolProperty { ToolName = name, Type = Kinds.TryGetValue(className, out kind) ? kind : ToolType.Other };
            var tool = (DvTsBase)Activator.CreateInstance(type, pty);
            tool.toolInst = toolInst;
            tool.sFilePath = Path.GetDirectoryName(FilePath) + Path.DirectorySeparatorChar;
            toolInst[name] = tool;
            Tools.Add(tool);
            // dvReloadCfg raises its request with BeginInvoke, on a thread-pool thread.
            var reload = tool as dvReloadCfg;
            if (reload != null) reload.ReloadCfgNotify += (sender, e) => reloads.Add(e.CfgName);
            tool.InitializeAddTool();
            return tool;
        }

        /// <summary>
        /// Runs every tool once per cycle, in job order, and prints them. After a cycle in which
        /// a configuration was asked for, the job file of that name goes on running; returns the
        /// job running at the end.
        /// </summary>
        public Job Run(int cycles)
        {
            var job = this;
            for (int i = 1; i <= cycles; i++)
            {
                int idle = AvailableThreads();
                foreach (var tool in job.Tools)
                    tool.Execute();
                WaitBackgroundWork(idle);
                job.Output.WriteLine("-- cycle " + i);
                job.Print();
                job = job.LoadAskedConfiguration() ?? job;
            }
            return job;
        }

        /// <summary>
        /// The job file named like the last configuration asked for this cycle, in this job's
        /// folder, loaded; null when none was asked for or it has no job file. A dvReloadCfg
        /// that passed this cycle has asked, on a thread-pool thread: its request is awaited
        /// here, on the job's thread.
        /// </summary>
        Job LoadAskedConfiguration()
        {
            string name = null, taken;
            int asked = Tools.OfType<dvReloadCfg>().Count(t => t.ToolPty.ToolState);
            for (int i = 0; i < asked; i++)
                if (reloads.TryTake(out taken, TimeSpan.FromSeconds(10))) name = taken;
            while (reloads.TryTake(out taken)) name = taken;
            if (string.IsNullOrEmpty(name)) return null;
            string path = Path.Combine(Path.GetDirectoryName(FilePath), name + ".xml");
            if (!File.Exists(path))
            {
                Output.WriteLine("-- reload configuration " + name + ": no job file " + path);
                return null;
            }
            Output.WriteLine("-- reload configuration " + name + ": " + path);
            var job = Load(path);
            job.Output = Output;
            job.SetRunStatus(isAuto);
            return job;
        }

        /// <summary>
        /// Switches the tools that offer SetRunStatus(bool) into automatic mode (true) or back
        /// into debug mode, as the host does when a job runs in production.
        /// </summary>
        public void SetRunStatus(bool isAuto)
        {
            this.isAuto = isAuto;
            foreach (var tool in Tools)
            {
                var method = tool.GetType().GetMethod("SetRunStatus", new[] { typeof(bool) });
                if (method != null) method.Invoke(tool, new object[] { isAuto });
            }
        }

        /// <summary>
        /// Waits (at most 10 s) until the work the tools handed to the thread pool in the cycle
        /// (file writes) is done, that is until as many pool threads are free as before the
        /// cycle, as it is between two cycles of a running host, which also keeps running.
        /// </summary>
        public static void WaitBackgroundWork(int idle)
        {
            // Work items start in the order they were queued: once this one runs, the tools' have
            // all started.
            var started = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(s => started.Set());
            started.WaitOne(10000);
            var until = DateTime.Now.AddSeconds(10);
            do
            {
                Thread.Sleep(1);
            } while (AvailableThreads() < idle && DateTime.Now < until);
        }

        public static int AvailableThreads()
        {
            int available, io;
            ThreadPool.GetAvailableThreads(out available, out io);
            return available;
        }

        public void Print()
        {
            foreach (var tool in Tools)
            {
                Output.WriteLine(tool.Name + ": " + tool.ShowText);
                foreach (var result in tool.ResultDataDict)
                    Output.WriteLine("    " + result.Key + " = " + ValueText.Of(result.Value));
            }
        }

        /// <summary>Opens the tool's property dialog; saves the job when it returns OK.</summary>
        public bool ShowDialog(string name)
        {
            bool ok = toolInst[name].ShowPropertyDlg(name);
            if (ok) Save();
            return ok;
        }

        /// <summary>Adds a tool of the same class as source and copies source into it.</summary>
        public DvTsBase Copy(string source, string name)
        {
            var tool = Create(name, toolInst[source].GetType().FullName);
            tool.DuplicateTool(source);
            Save();
            return tool;
        }

        /// <summary>Removes a tool and tells the others, which drop their links to it.</summary>
        public void Remove(string name)
        {
            var tool = toolInst[name];
            toolInst.Remove(name);
            Tools.Remove(tool);
            tool.Release();
            foreach (var other in Tools)
                other.UpdateInVarName(name);
            Save();
        }

        public void Save()
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            var root = doc.AppendChild(doc.CreateElement("Job"));
            foreach (var tool in Tools)
            {
                var el = (XmlElement)root.AppendChild(doc.CreateElement("Tool"));
                el.SetAttribute("Name", tool.Name);
                el.SetAttribute("Class", tool.GetType().FullName);
                tool.SaveParameters((XmlElement)el.AppendChild(doc.CreateElement("Params")));
            }
            doc.Save(FilePath);
        }
    }
}
