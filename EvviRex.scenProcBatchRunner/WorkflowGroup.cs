/*
 * Holds a named set of tiles plus an allowed flag per script, and is saved as a data contract.
 * Scripts are registered at construction or through AddScript, while each tile keeps its own
 * status for each script. GetNextTile and the tile's IsDone combine the enabled flag, the allowed
 * flag and NotRan to find pending work. Scripts act as dictionary keys by reference, so every call
 * must pass the same WorkflowScript instances.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// IsReference keeps each shared WorkflowScript and WorkflowTile as one object after
    /// deserialization, and the dictionaries keyed by script depend on that.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WorkflowGroup
    {
        [DataMember]
        List<WorkflowTile> tiles;
        [DataMember, Browsable(false)]
        Dictionary<WorkflowScript, bool> scriptAllowed;

        [Browsable(false), DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CustomAttribute1 { get; set; }
        [DataMember]
        public string CustomAttribute2 { get; set; }
        [DataMember]
        public string CustomAttribute3 { get; set; }
        [DataMember]
        public string CustomAttribute4 { get; set; }
        [DataMember]
        public string CustomAttribute5 { get; set; }
        [DataMember]
        public string CustomAttribute6 { get; set; }

        /// <summary>
        /// Every script passed in starts allowed, and only the entries are kept as keys, not the
        /// list itself.
        /// </summary>
        public WorkflowGroup(List<WorkflowScript> scripts)
        {
            this.tiles = new List<WorkflowTile>();
            this.Name = "Group";
            this.CustomAttribute1 = string.Empty;
            this.CustomAttribute2 = string.Empty;
            this.CustomAttribute3 = string.Empty;
            this.CustomAttribute4 = string.Empty;
            this.CustomAttribute5 = string.Empty;
            this.CustomAttribute6 = string.Empty;
            this.Enabled = true;
            this.scriptAllowed = new Dictionary<WorkflowScript, bool>();
            foreach (WorkflowScript script in scripts)
                this.scriptAllowed.Add(script, true);
        }

        public List<WorkflowTile> GetTiles() { return this.tiles; }
        /// <summary>
        /// Both accessors throw KeyNotFoundException for a script that was never registered with
        /// this group.
        /// </summary>
        public void ToggleScriptAllowed(WorkflowScript script) { this.scriptAllowed[script] = !this.scriptAllowed[script]; }
        public bool GetScriptAllowed(WorkflowScript script) { return this.scriptAllowed[script]; }

        /// <summary>
        /// Registers a new script as allowed and leaves an existing flag untouched. It then sets
        /// that script to NotRan on every tile, which also restarts it on tiles where it had
        /// already run.
        /// </summary>
        public void AddScript(WorkflowScript script)
        {
            if (!this.scriptAllowed.ContainsKey(script))
                this.scriptAllowed.Add(script, true);
            foreach (WorkflowTile tile in this.GetTiles())
                tile.SetStatus(script, WorkflowTileStatus.NotRan);
        }

        /// <summary>
        /// A name that is already present makes this a no-op, and a new tile gets a NotRan entry
        /// for each given script.
        /// </summary>
        public void AddTile(string tileName, List<WorkflowScript> scripts)
        {
            if (this.SelectTile(tileName) == null)
            {
                WorkflowTile newTile = new WorkflowTile(tileName);
                foreach (WorkflowScript script in scripts)
                    newTile.SetStatus(script, WorkflowTileStatus.NotRan);
                tiles.Add(newTile);
            }
        }

        public void RemoveTile(string tileName)
        {
            WorkflowTile tile = this.SelectTile(tileName);
            if (tile != null)
                tiles.Remove(tile);
        }

        public WorkflowTile SelectTile(string tileName)
        {
            foreach (WorkflowTile tile in tiles)
                if (tile.Name == tileName)
                    return tile;
            return null;
        }

        public void ClearTiles()
        {
            this.tiles.Clear();
        }

        /// <summary>
        /// Returns the first tile in list order that still has an enabled, allowed script at
        /// NotRan, or null when none does. Processing does not count as pending.
        /// </summary>
        public WorkflowTile GetNextTile(List<WorkflowScript> scripts)
        {
            foreach (WorkflowTile tile in tiles)
                if (!tile.IsDone(scripts, this))
                    return tile;
            return null;
        }

        /// <summary>
        /// An unknown name yields an empty string rather than null.
        /// </summary>
        public string GetTileStatus(string tileName, List<WorkflowScript> scripts)
        {
            foreach (WorkflowTile tile in tiles)
                if (tile.Name == tileName)
                    return tile.GetTotalStatus(scripts);
            return string.Empty;
        }

        /// <summary>
        /// With all set, every enabled script returns to NotRan; otherwise only those at
        /// DoneWithError do.
        /// </summary>
        public void ResetTile(string tileName, bool all, List<WorkflowScript> scripts)
        {
            WorkflowTile tile = this.SelectTile(tileName);
            if (tile != null)
                tile.Reset(scripts, all);
        }

        /// <summary>
        /// Applies the status only to enabled scripts and ignores the group's allowed flags, and
        /// SetStatus creates any missing entries.
        /// </summary>
        public void SetTileStatus(string tileName, WorkflowTileStatus status, List<WorkflowScript> scripts)
        {
            WorkflowTile tile = this.SelectTile(tileName);
            if (tile != null)
                foreach (WorkflowScript script in scripts)
                    if (script.Enabled)
                        tile.SetStatus(script, status);

        }
    }
}
