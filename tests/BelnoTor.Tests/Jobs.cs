using System;
using System.IO;
using BelnoTor.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelnoTor.Tests
{
    /// <summary>Job files in a folder of their own, loaded by the host.</summary>
    static class Jobs
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "belnotor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes &lt;Job&gt; around the given tools to job.xml in a new folder and loads it.</summary>
        public static Job Load(string tools, string dir = null)
        {
            dir = dir ?? NewFolder();
            string path = Path.Combine(dir, "job.xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Job>" + tools + "</Job>");
            return Job.Load(path);
        }

        /// <summary>A measurement tool publishing each named list, one value per run.</summary>
        public static string Measure(string name, params string[] results)
        {
            string xml = "<Tool Name=\"" + name + "\" Class=\"BelnoTor.Host.DvMeasure\"><Params>";
            for (int i = 0; i < results.Length; i += 2)
                xml += "<Result Name=\"" + results[i] + "\" Values=\"" + results[i + 1] + "\"/>";
            return xml + "</Params></Tool>";
        }

        /// <summary>A tool element whose settings are the given attributes.</summary>
        public static string Tool(string name, string className, string attributes)
        {
            return "<Tool Name=\"" + name + "\" Class=\"" + className + "\"><Params " + attributes + "/></Tool>";
        }

        /// <summary>The job saved by the host, loaded again.</summary>
        public static Job Reload(Job job)
        {
            job.Save();
            return Job.Load(job.FilePath);
        }
    }
}
