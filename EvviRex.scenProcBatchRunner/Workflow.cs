/*
 * Drives a batch run over tiles: an ordered script list applies to tiles held in groups, and one
 * group is active. ProcessFinishedTiles is the loop step: it records the outcome for the tiles
 * just processed, then picks more work in this order: the next script of the current tile, then
 * the next tile, then the first tile of the next enabled group. GetNextScript turns that choice
 * into jobs in one of three modes. The scripts, groups, view settings and active group are saved
 * and loaded with DataContractSerializer. ActiveScript and ActiveTiles are runtime state only.
 */
namespace EvviRex.scenProcBatchRunner {
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// IsReference keeps object identity through a save and load, so activeGroup comes back as the
	/// same instance as its entry in groups rather than as a separate copy.
	/// </summary>
	[DataContract(IsReference = true)]
	public class Workflow {
		[DataMember]
		private List<WorkflowScript> scripts;
		[DataMember]
		private List<WorkflowGroup> groups;
		[DataMember]
		private WorkflowGroup activeGroup;

		public WorkflowGroup ActiveGroup {
			get { return this.activeGroup; }
		}

		public WorkflowScript ActiveScript { get; private set; }
		public List<WorkflowTile> ActiveTiles { get; private set; }

		[DataMember]
		public LodSize LODSize { get; set; }
		[DataMember]
		public float Zoom { get; set; }
		[DataMember]
		public PointF MoveOffset { get; set; }

		public string Filename { get; set; }

		public Workflow() {
			this.scripts = new List<WorkflowScript>();
			this.groups = new List<WorkflowGroup>();
			// A default group is created and made active, so activeGroup is set from construction
			// on.
			WorkflowGroup g = new WorkflowGroup(this.scripts);
			this.groups.Add(g);
			this.activeGroup = g;
			this.LODSize = LodSize.LOD4;
			this.Zoom = 3;
			this.MoveOffset = new PointF(0, 0);
			this.ActiveTiles = new List<WorkflowTile>();
		}

		public List<WorkflowScript> GetScripts() {
			return this.scripts;
		}

		public List<WorkflowGroup> GetGroups() {
			return this.groups;
		}

		/// <summary>
		/// A new script is also handed to every existing group, not only the active one.
		/// </summary>
		public void AddScript(WorkflowScript script) {
			this.scripts.Add(script);
			foreach (WorkflowGroup group in this.groups) {
				group.AddScript(script);
			}
		}
		public void AddGroup(WorkflowGroup group) {
			this.groups.Add(group);
			this.activeGroup = group;
		}

		/// <summary>
		/// Acts on the active group only. An existing tile with that name is left as it is. A new
		/// tile starts as NotRan for every script in the list at this moment.
		/// </summary>
		public void AddTile(string tileName) {
			WorkflowTile newTile = activeGroup.SelectTile(tileName);
			if (newTile == null) {
				newTile = new WorkflowTile(tileName);

				foreach (WorkflowScript sc in scripts) {
					newTile.SetStatus(sc, WorkflowTileStatus.NotRan);
				}
				this.activeGroup.GetTiles().Add(newTile);
			}
		}

		/// <summary>
		/// The script's status is dropped from every tile in every group, not just the active one.
		/// </summary>
		public void RemoveScript(int selectedScript) {
			WorkflowScript script = scripts[selectedScript];
			scripts.Remove(script);
			foreach (WorkflowGroup group in this.groups) {
				foreach (WorkflowTile tile in group.GetTiles()) {
					tile.RemoveStatus(script);
				}
			}
		}

		/// <summary>
		/// The group now just before the removed position becomes active. Removing index 2 from
		/// [A,B,C,D] leaves [A,B,D] with B active.
		/// </summary>
		public void RemoveGroup(int selectedGroup) {
			this.groups.RemoveAt(selectedGroup);
			this.activeGroup = this.groups[selectedGroup - 1];
		}

		public void RemoveTile(string tileName) {
			this.activeGroup.RemoveTile(tileName);
		}

		public void ClearTiles() {
			foreach (WorkflowGroup group in this.groups) {
				group.ClearTiles();
			}
		}


		/// <summary>
		/// Swaps with the previous entry: index 2 in [a,b,c] gives [a,c,b]. Callers pass an index
		/// of at least 1; MoveScriptDown likewise needs one below the last.
		/// </summary>
		public void MoveScriptUp(int selectedScript) {
			WorkflowScript script = scripts[selectedScript];
			scripts.RemoveAt(selectedScript);
			scripts.Insert(selectedScript - 1, script);
		}

		public void MoveScriptDown(int selectedScript) {
			WorkflowScript script = scripts[selectedScript];
			scripts.RemoveAt(selectedScript);
			scripts.Insert(selectedScript + 1, script);
		}

		public void Save() {
			Save(this.Filename);
		}

		public void Save(string filename) {
			// FileMode.Create overwrites an existing file. Filename changes only after the write
			// has finished.
			using (FileStream fs = new FileStream(filename, FileMode.Create)) {
				DataContractSerializer ser = new DataContractSerializer(typeof(Workflow));
				ser.WriteObject(fs, this);
			}
			this.Filename = filename;
		}

		public static Workflow Load(string filename) {
			Workflow workflow;
			using (FileStream fs = new FileStream(filename, FileMode.Open)) {
				DataContractSerializer ser = new DataContractSerializer(typeof(Workflow));
				workflow = (Workflow)ser.ReadObject(fs);
			}
			workflow.Filename = filename;
			// ActiveTiles is not a data member and the deserializer does not run the constructor,
			// so it is set again here.
			workflow.ActiveTiles = new List<WorkflowTile>();
			return workflow;
		}

		/// <summary>
		/// Wraps the active group's next tile in a list that holds at most one entry.
		/// </summary>
		public List<WorkflowTile> GetNextTile() {
			List<WorkflowTile> result = new List<WorkflowTile>();
			WorkflowTile tile = this.activeGroup.GetNextTile(this.scripts);
			if (tile != null) {
				result.Add(tile);
			}
			return result;
		}

		public string GetTileStatus(string tileName) {
			return this.activeGroup.GetTileStatus(tileName, this.scripts);
		}

		public void ResetTile(string tileName, bool all) {
			this.activeGroup.ResetTile(tileName, all, this.scripts);
		}

		public void SetTileStatus(string tileName, WorkflowTileStatus status) {
			this.activeGroup.SetTileStatus(tileName, status, this.scripts);
		}

		public void ActivateGroup(int selectedGroup) {
			this.activeGroup = this.groups[selectedGroup];
		}
		/// <summary>
		/// Searches only the groups after the active one and does not wrap around. When no later
		/// group is enabled, the active group stays as it is and the result is false.
		/// </summary>
		public Boolean ActivateNextGroup() {
			int activeGroupIndex = this.groups.IndexOf(this.activeGroup);
			if (activeGroupIndex < this.groups.Count - 1) {
				for (int i = activeGroupIndex + 1; i < this.groups.Count; i++) {
					if (this.groups[i].Enabled) {
						this.activeGroup = this.groups[i];
						return true;
					}
				}
			}
			return false;
		}

		public void ProcessFinishedTiles(Boolean withErrors, Boolean feedAllowed, out List<Job> newJobs, out Boolean groupChanged) {
			groupChanged = false;
			newJobs = new List<Job>();
			if ((this.ActiveTiles.Count > 0) && (this.ActiveScript != null)) {
				foreach (WorkflowTile tile in this.ActiveTiles) {
					if (withErrors) {
						tile.SetStatus(this.ActiveScript, WorkflowTileStatus.DoneWithError);
					} else {
						tile.SetStatus(this.ActiveScript, WorkflowTileStatus.Done);
					}
				}
			}
			// With feeding off, the in-flight state is cleared and no jobs are returned, so the
			// next call that allows feeding starts from a fresh tile.
			if (feedAllowed == false) {
				this.ActiveTiles = new List<WorkflowTile>();
				this.ActiveScript = null;
			} else {

				// The first active tile continues while it has scripts left. Otherwise the next
				// tile is tried, and only when the group has none does the run move to the next
				// enabled group.
				if ((this.ActiveTiles.Count > 0) && (this.ActiveTiles[0].IsDone(this.GetScripts(), this.ActiveGroup) == false)) {
					newJobs = this.GetNextScript();
				} else {
					this.ActiveTiles = this.GetNextTile();
					if (this.ActiveTiles.Count > 0) {
						newJobs = this.GetNextScript();
					} else {
						groupChanged = this.ActivateNextGroup();
						this.ActiveTiles = this.GetNextTile();
						if (this.ActiveTiles.Count > 0) {
							newJobs = this.GetNextScript();
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes the next script from the first active tile. The script's flags then decide which
		/// tiles become active and which tiles get jobs.
		/// </summary>
		private List<Job> GetNextScript() {
			List<Job> newJobs;

			this.ActiveScript = this.ActiveTiles[0].GetNextScript(this);
			// Run-once mode: every tile still NotRan or Processing for this script is marked
			// Processing and becomes active, but jobs come only from the first such tile's
			// extents. When that run finishes, every one of those tiles is marked with its
			// outcome.
			if (this.ActiveScript.ProcessOnlyOnce) {

				newJobs = new List<Job>();

				this.ActiveTiles = new List<WorkflowTile>();
				bool firstJobDone = false;
				foreach (WorkflowTile tile in this.activeGroup.GetTiles()) {
					if ((tile.GetStatus(this.ActiveScript) == WorkflowTileStatus.NotRan) || (tile.GetStatus(this.ActiveScript) == WorkflowTileStatus.Processing)) {
						tile.SetStatus(this.ActiveScript, WorkflowTileStatus.Processing);
						if (!firstJobDone) {
							List<Job> newTileJobs = this.ActiveScript.GenerateJobs(tile.GetExtends(), this.ActiveGroup);
							newJobs.AddRange(newTileJobs);
							firstJobDone = true;
						}
						this.ActiveTiles.Add(tile);
					}
				}

			} else if (this.ActiveScript.ProcessAllTilesParallel) {

				// Parallel mode: every pending tile gets its own jobs at once, and all of them
				// become active.
				newJobs = new List<Job>();

				this.ActiveTiles = new List<WorkflowTile>();
				foreach (WorkflowTile tile in this.activeGroup.GetTiles()) {
					if ((tile.GetStatus(this.ActiveScript) == WorkflowTileStatus.NotRan) || (tile.GetStatus(this.ActiveScript) == WorkflowTileStatus.Processing)) {
						tile.SetStatus(this.ActiveScript, WorkflowTileStatus.Processing);
						List<Job> newTileJobs = this.ActiveScript.GenerateJobs(tile.GetExtends(), this.ActiveGroup);
						newJobs.AddRange(newTileJobs);
						this.ActiveTiles.Add(tile);
					}
				}

			} else {

				// Sequential mode keeps only the first tile. After a run-once batch of five tiles,
				// for example, that tile's next script runs on it alone.
				if (this.ActiveTiles.Count > 1) {
					WorkflowTile firstTile = this.ActiveTiles[0];
					this.ActiveTiles = new List<WorkflowTile>();
					this.ActiveTiles.Add(firstTile);
				}
				newJobs = this.ActiveScript.GenerateJobs(this.ActiveTiles[0].GetExtends(), this.ActiveGroup);
			}
			return newJobs;
		}

	}
}
