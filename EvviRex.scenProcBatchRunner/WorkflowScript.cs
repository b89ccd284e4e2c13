/*
 * Describes one script step of a workflow: the script path, the LOD size it runs at, ten user
 * variable types, batch runner limits and custom attributes. All of these are shown in a property
 * grid through Category, Description and Editor attributes and are saved as a data contract. The
 * default constructor sets the runner defaults, and the copy constructor clones every property
 * into a new instance. GenerateJobs hands the script and its group to a JobGenerator, which splits
 * a bounding box into jobs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using EvviRex.Geometry;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Groups and tiles use instances as dictionary keys by reference, so IsReference keeps one
    /// shared object per script through serialization.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WorkflowScript
    {
        /// <summary>
        /// FileNameEditor gives this property a file-open dialog in the property grid.
        /// </summary>
        [DataMember, Editor(typeof(FileNameEditor), typeof(UITypeEditor)), Category("General"), Description("The path to the script to run")]
        public string Script { get; set; }
        [DataMember, Category("General"), Description("Title/description of the script")]
        public string Title { get; set; }
        /// <summary>
        /// Hidden from the property grid; IsDone, GetNextScript, Reset and SetTileStatus all skip
        /// disabled scripts.
        /// </summary>
        [DataMember, Browsable(false)]
        public bool Enabled { get; set; }
        [DataMember, Category("General"), Description("The LOD size at which the script should be run")]
        public LodSize LODSize { get; set; }
        [DataMember, Category("General"), Description("Indicate that all tiles of the group are processed in parallel for this script")]
        public bool ProcessAllTilesParallel { get; set; }
        [DataMember, Category("General"), Description("Indicate that this script should be only once for all tiles")]
        public bool ProcessOnlyOnce { get; set; }

        /// <summary>
        /// All ten user variable slots start at None, the zero value of UserVariableType, unless
        /// set.
        /// </summary>
        [DataMember, Category("User variables"), Description("The type of the first user variable to pass to the script")]
        public UserVariableType UserVariable0 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the second user variable to pass to the script")]
        public UserVariableType UserVariable1 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the third user variable to pass to the script")]
        public UserVariableType UserVariable2 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the fourth user variable to pass to the script")]
        public UserVariableType UserVariable3 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the fifth user variable to pass to the script")]
        public UserVariableType UserVariable4 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the sixth user variable to pass to the script")]
        public UserVariableType UserVariable5 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the seventh user variable to pass to the script")]
        public UserVariableType UserVariable6 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the eighth user variable to pass to the script")]
        public UserVariableType UserVariable7 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the ninth user variable to pass to the script")]
        public UserVariableType UserVariable8 { get; set; }
        [DataMember, Category("User variables"), Description("The type of the tenth user variable to pass to the script")]
        public UserVariableType UserVariable9 { get; set; }

        [DataMember, Category("Batch runner settings"), Description("The maximum duration in minutes that the jobs of the script are allowed to run")]
        public int JobTimeOut { get; set; }
        [DataMember, Category("Batch runner settings"), Description("The maximum number of times failed jobs are requeued, use a value of 0 to not requeue jobs at all")]
        public int JobRequeueCount { get; set; }
        [DataMember, Category("Batch runner settings"), Description("After how many jobs the worker should restart, use a value of 0 to not restart the worker at all")]
        public int WorkerRestartCount { get; set; }
        [DataMember, Category("Batch runner settings"), Description("The folder where the log files of the jobs are saved, leave empty to not save the log files at all")]
        public string LogFolder { get; set; }

        [DataMember, Category("Custom attributes"), Description("The first custom attribute for this script")]
        public string CustomAttribute1 { get; set; }
        [DataMember, Category("Custom attributes"), Description("The second custom attribute for this script")]
        public string CustomAttribute2 { get; set; }
        [DataMember, Category("Custom attributes"), Description("The third custom attribute for this script")]
        public string CustomAttribute3 { get; set; }

        /// <summary>
        /// Properties not set here keep their type defaults: Script, Title and the custom
        /// attributes are null, and both Process flags are false.
        /// </summary>
        public WorkflowScript()
        {
            this.Enabled = true;
            this.LODSize = LodSize.LOD10;
            // Going by the property descriptions, these give no worker restarts, up to 5 requeues
            // of a failed job, and a job timeout of 120 minutes.
            this.WorkerRestartCount = 0;
            this.JobRequeueCount = 5;
            this.JobTimeOut = 120;
            this.LogFolder = string.Empty;
        }

        /// <summary>
        /// Copies each property one by one into a new object. The copy is a different dictionary
        /// key, so groups and tiles hold no allowed flag or status for it until it is registered,
        /// for example through AddScript.
        /// </summary>
        public WorkflowScript(WorkflowScript script)
        {
            this.Script = script.Script;
            this.Title = script.Title;
            this.Enabled = script.Enabled;
            this.LODSize = script.LODSize;
            this.ProcessAllTilesParallel = script.ProcessAllTilesParallel;
            this.ProcessOnlyOnce = script.ProcessOnlyOnce;
            this.UserVariable0 = script.UserVariable0;
            this.UserVariable1 = script.UserVariable1;
            this.UserVariable2 = script.UserVariable2;
            this.UserVariable3 = script.UserVariable3;
            this.UserVariable4 = script.UserVariable4;
            this.UserVariable5 = script.UserVariable5;
            this.UserVariable6 = script.UserVariable6;
            this.UserVariable7 = script.UserVariable7;
            this.UserVariable8 = script.UserVariable8;
            this.UserVariable9 = script.UserVariable9;
            this.JobTimeOut = script.JobTimeOut;
            this.JobRequeueCount = script.JobRequeueCount;
            this.WorkerRestartCount = script.WorkerRestartCount;
            this.LogFolder = script.LogFolder;
            this.CustomAttribute1 = script.CustomAttribute1;
            this.CustomAttribute2 = script.CustomAttribute2;
            this.CustomAttribute3 = script.CustomAttribute3;
        }

        /// <summary>
        /// Chains to the default constructor so the runner defaults apply before the path is set.
        /// </summary>
        public WorkflowScript(string script) : this()
        {
            this.Script = script;
        }
        
        /// <summary>
        /// Job creation is delegated to JobGenerator, which receives this script and the group.
        /// </summary>
        public List<Job> GenerateJobs(BoundingBox bbox, WorkflowGroup group)
        {
            JobGenerator jobGen = new JobGenerator(this, group);
            // Corners are passed with y before x: minimum y, minimum x, then maximum y and maximum
            // x of the box.
            return jobGen.GenerateAreaJobs(bbox.min.y, bbox.min.x, bbox.max.y, bbox.max.x, false);
        }
    }
}
