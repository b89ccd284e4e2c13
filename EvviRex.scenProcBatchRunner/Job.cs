/*
 * Holds one batch job: its script, argument list, status, log and requeue count. Only ID, Script
 * and UserVariables are data members, so data-contract serialization leaves out Log, Status and
 * RequeueCount. Requeue and Copy build fresh jobs from the same script and variables, and
 * SaveLogFile writes the log lines to ID.log.
 */
using EvviRex.scenProc.Messages;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviRex.scenProcBatchRunner
{
    [DataContract]
    public class Job
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Script { get; set; }
        [DataMember]
        public List<string> UserVariables { get; set; }

        public List<string> Log { get; set; }
        public JobStatus Status { get; set; }
        public int RequeueCount { get; set; }

        public Job()
        {
            this.UserVariables = new List<string>();
            this.Log = new List<string>();
        }

        /// <summary>
        /// The returned copy has ID 0 until AddJob numbers it.
        /// </summary>
        public Job Requeue()
        {
            Job job = this.Copy();
            job.Status = JobStatus.Queued;
            job.RequeueCount++;

            this.Status = JobStatus.Requeued;

            return job;
        }

        /// <summary>
        /// Shares the UserVariables list rather than copying it, and starts an empty Log; ID and
        /// Status are not carried over.
        /// </summary>
        public Job Copy()
        {
            return new Job
            {
                Script = this.Script,
                UserVariables = this.UserVariables,
                RequeueCount = this.RequeueCount
            };
        }

        public override string ToString()
        {
            string userVarStr = string.Empty;
            foreach (string item in UserVariables)
            {
                userVarStr += item + " ";
            }


            return String.Format("{0}\t{1}\t{2} {3}", ID, Status, Script, userVarStr);
        }

        /// <summary>
        /// Writes nothing when the folder is missing; an existing ID.log is overwritten.
        /// </summary>
        public void SaveLogFile(string folder)
        {
            if (System.IO.Directory.Exists(folder))
            {
                System.IO.StreamWriter file = new System.IO.StreamWriter(System.IO.Path.Combine(folder, string.Format("{0}.log", ID)));
                foreach (string item in Log)
                {
                    file.WriteLine(item);
                }
                file.Close();
            }
        }

    }

}
