/*
 * Tracks one worker slot. AssignJob attaches a job, sets Running and stamps the local start time.
 * AssignNoJob clears the job and returns to Idle but leaves StartTime as it was.
 */
namespace EvviRex.scenProcBatchRunner {
	public class Worker {
		public string ID { get; set; }
		public WorkerStatus Status { get; set; }
		public Job CurrentJob { get; set; }
		public System.DateTime StartTime { get; set; }

		public Worker(string id) {
			ID = id;
			Status = WorkerStatus.Idle;
		}

		public void AssignJob(Job job) {
			CurrentJob = job;
			Status = WorkerStatus.Running;
			StartTime = System.DateTime.Now;
		}

		public void AssignNoJob() {
			CurrentJob = null;
			Status = WorkerStatus.Idle;
		}

		public void AddLogMessage(string message) {
			if (CurrentJob != null) {
				CurrentJob.Log.Add(message);
			}
		}

		public override string ToString() {
			if (CurrentJob != null) {
				string userVarsString = string.Empty;
				foreach (string userVar in CurrentJob.UserVariables) {
					userVarsString += userVar + " ";
				}
				// Tab-separated row; each user variable is followed by a space, so the last field
				// ends in one.
				return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", ID, Status, StartTime, CurrentJob.ID, CurrentJob.Script, userVarsString);
			} else {
				return string.Format("{0}\t{1}", ID, Status);
			}
		}
	}
}
