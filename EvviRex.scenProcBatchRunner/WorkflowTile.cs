/*
 * Tracks one tile's progress through a workflow's scripts by keeping a status per script, plus a
 * four-corner polygon taken from the extents that TerrainLod.GetFromString parses from the name.
 * Groups call IsDone to pick a tile, and GetNextScript claims its next pending script by marking
 * it Processing. The primary and secondary statuses reduce the per-script map to two values for
 * display.
 */
using EvviRex.Utils;
using EvviRex.Geometry;
using EvviRex.Autogen;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using EvviRex.scenProc.Messages;

namespace EvviRex.scenProcBatchRunner
{
    [DataContract(IsReference = true)]
    public class WorkflowTile
    {
        /// <summary>
        /// Keyed by WorkflowScript instance, and indexer lookups throw when a script has no entry.
        /// </summary>
        [DataMember]
        Dictionary<WorkflowScript, WorkflowTileStatus> statusDict;
        /// <summary>
        /// The points are cached and serialized, while GetExtends reparses the name on each call.
        /// </summary>
        [DataMember]
        System.Drawing.PointF[] points;

        [DataMember]
        public string Name { get; set; }

        public WorkflowTile(string tileName)
        {
            this.Name = tileName;
            this.statusDict = new Dictionary<WorkflowScript, WorkflowTileStatus>();
            TerrainLod lod = TerrainLod.GetFromString(tileName);
            points = new PointF[4];
            // The corners run min/min, max/min, max/max, min/max, so they trace the rectangle in
            // order. Each y is negated because the System.Drawing y axis points down, and each
            // value is narrowed to float.
            points[0] = new System.Drawing.PointF(Convert.ToSingle(lod.Extends.min.x), -Convert.ToSingle(lod.Extends.min.y));
            points[1] = new System.Drawing.PointF(Convert.ToSingle(lod.Extends.max.x), -Convert.ToSingle(lod.Extends.min.y));
            points[2] = new System.Drawing.PointF(Convert.ToSingle(lod.Extends.max.x), -Convert.ToSingle(lod.Extends.max.y));
            points[3] = new System.Drawing.PointF(Convert.ToSingle(lod.Extends.min.x), -Convert.ToSingle(lod.Extends.max.y));
        }

        public BoundingBox GetExtends() { return TerrainLod.GetFromString(this.Name).Extends; }
        public System.Drawing.PointF[] GetPoints() { return this.points; }

        /// <summary>
        /// Returns the distinct statuses in the order the dictionary first yields them, so the list
        /// holds at most four values.
        /// </summary>
        private List<WorkflowTileStatus> GetUsedStatuses()
        {
            List<WorkflowTileStatus> statuses = new List<WorkflowTileStatus>();
            foreach (KeyValuePair<WorkflowScript, WorkflowTileStatus> pair in statusDict)
                if (!statuses.Contains(pair.Value))
                    statuses.Add(pair.Value);
            return statuses;
        }

        /// <summary>
        /// With three or more of the four values present, both branches return a status that is in
        /// use: a set without DoneWithError must hold Done, and a set without Processing must hold
        /// NotRan.
        /// </summary>
        private WorkflowTileStatus SelectHighestStatus(List<WorkflowTileStatus> statuses, bool done)
        {
            //the order of the next status's is very important
            if (done)
            {
                if (statuses.Contains(WorkflowTileStatus.DoneWithError)) return WorkflowTileStatus.DoneWithError;
                else return WorkflowTileStatus.Done;
            }
            if (statuses.Contains(WorkflowTileStatus.Processing)) return WorkflowTileStatus.Processing;
            else return WorkflowTileStatus.NotRan;
        }

        /// <summary>
        /// With one or two distinct statuses the first is returned. With three or more, Processing
        /// wins over NotRan; for example, NotRan, Done and DoneWithError give NotRan.
        /// </summary>
        public WorkflowTileStatus GetPrimaryStatus()
        {
            List<WorkflowTileStatus> statuses = GetUsedStatuses();
            if (statuses.Count == 0) return WorkflowTileStatus.NotRan;
            if (statuses.Count == 1 || statuses.Count == 2) return statuses[0];
            return SelectHighestStatus(statuses, false);
        }

        /// <summary>
        /// Takes the second of two distinct statuses. With three or more it prefers DoneWithError
        /// over Done; for example, NotRan, Done and DoneWithError give DoneWithError.
        /// </summary>
        public WorkflowTileStatus GetSecondaryStatus()
        {
            List<WorkflowTileStatus> statuses = GetUsedStatuses();
            if (statuses.Count == 0) return WorkflowTileStatus.NotRan;
            if (statuses.Count == 1) return statuses[0];
            if (statuses.Count == 2) return statuses[1];
            return SelectHighestStatus(statuses, true);
        }

        public WorkflowTileStatus GetStatus(WorkflowScript script)
        {
            return this.statusDict[script];
        }

        public void SetStatus(WorkflowScript script, WorkflowTileStatus status)
        {
            if (this.statusDict.ContainsKey(script))
                this.statusDict[script] = status;
            else
                this.statusDict.Add(script, status);
        }

        public void RemoveStatus(WorkflowScript script)
        {
            if (this.statusDict.ContainsKey(script))
                this.statusDict.Remove(script);
        }
        
        /// <summary>
        /// An empty list, or one with only Processing or finished scripts, gives true. The indexer
        /// is reached only for enabled, allowed scripts, so only those need an entry.
        /// </summary>
        public bool IsDone(List<WorkflowScript> scripts, WorkflowGroup group)
        {
            foreach (WorkflowScript script in scripts)
                if (script.Enabled && group.GetScriptAllowed(script) && this.statusDict[script] == WorkflowTileStatus.NotRan)
                    return false;
            return true;
        }

        /// <summary>
        /// Marks the chosen script Processing before returning it, so a repeat call moves on to the
        /// next pending script and IsDone stops counting it.
        /// </summary>
        public WorkflowScript GetNextScript(Workflow workflow)
        {
            foreach (WorkflowScript script in workflow.GetScripts())
                if (script.Enabled && workflow.ActiveGroup.GetScriptAllowed(script) && this.statusDict[script] == WorkflowTileStatus.NotRan)
                {
                    this.SetStatus(script, WorkflowTileStatus.Processing);
                    return script;
                }
            return null;
        }

        /// <summary>
        /// Writes one header line, then one line per script with the file name, a tab and the
        /// status name.
        /// </summary>
        public string GetTotalStatus(List<WorkflowScript> scripts)
        {
            StringWriter writer = new StringWriter();
            writer.WriteLine("Name: {0}", this.Name);
            foreach (WorkflowScript script in scripts)
                writer.WriteLine("{0}\t{1}", Path.GetFileName(script.Script), this.statusDict[script]);
            return writer.ToString();
        }

        /// <summary>
        /// The indexer is read only when all is false, and disabled scripts keep their status
        /// either way.
        /// </summary>
        public void Reset(List<WorkflowScript> scripts, bool all)
        {
            foreach (WorkflowScript script in scripts)
                if (script.Enabled)
                    if (all || this.statusDict[script] == WorkflowTileStatus.DoneWithError)
                        this.SetStatus(script, WorkflowTileStatus.NotRan);
        }
    }
}
