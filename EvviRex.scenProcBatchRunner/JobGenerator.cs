/*
 * Splits a latitude/longitude box into a grid of tiles at one LOD and makes one Job per tile, all
 * running the same script. Each job's arguments come from up to ten user-variable slots, whose
 * types are turned into strings for the current tile: its bounds, terrain names looked up from its
 * center, or custom attribute text taken from a workflow script and group. GenerateAreaJobs keeps
 * the current tile in TileX, TileY and TileCenter, which GetUserVariable reads, so it gives tile
 * values only when called inside the tile loop.
 */
using EvviRex.Autogen;
using EvviRex.Geometry;
using System;
using System.Collections.Generic;

namespace EvviRex.scenProcBatchRunner
{
    public class JobGenerator
    {
        /// <summary>
        /// Size of UserVariables.
        /// </summary>
        private const int NUM_USERVAR = 10;

        string Script { get; set; }
        int LOD { get; set; }
        UserVariableType[] UserVariables { get; set; }

        string[] CustomGroupAttributes { get;  set; }
        string[] CustomScriptAttributes { get;  set; }

        /// <summary>
        /// Tile size in degrees, set by GenerateAreaJobs.
        /// </summary>
        double SizeLat { get; set; }
        double SizeLon { get; set; }
        /// <summary>
        /// The tile being processed; set only by the GenerateAreaJobs loop and read by
        /// GetUserVariable.
        /// </summary>
        int TileX { get; set; }
        int TileY { get; set; }
        /// <summary>
        /// Center of the current tile, with longitude as X and latitude as Y.
        /// </summary>
        Vector3D TileCenter { get; set; }

        /// <summary>
        /// Fills only the first two slots and sets the rest to None explicitly; the attribute
        /// arrays stay all null, so a custom attribute type in either slot yields null.
        /// </summary>
        public JobGenerator(string script, int lod, UserVariableType userVar0, UserVariableType userVar1)
        {
            this.UserVariables = new UserVariableType[NUM_USERVAR];
            this.CustomGroupAttributes = new string[6];
            this.CustomScriptAttributes = new string[3];

            this.Script = script;
            this.LOD = lod;
            this.UserVariables[0] = userVar0;
            this.UserVariables[1] = userVar1;

            this.UserVariables[2] = UserVariableType.None;
            this.UserVariables[3] = UserVariableType.None;
            this.UserVariables[4] = UserVariableType.None;
            this.UserVariables[5] = UserVariableType.None;
            this.UserVariables[6] = UserVariableType.None;
            this.UserVariables[7] = UserVariableType.None;
            this.UserVariables[8] = UserVariableType.None;
            this.UserVariables[9] = UserVariableType.None;

        }

        /// <summary>
        /// Takes all ten slots and the attribute texts from a workflow script and group; group
        /// attributes 1 to 6 land in slots 0 to 5 and script attributes 1 to 3 in slots 0 to 2.
        /// </summary>
        public JobGenerator(WorkflowScript script, WorkflowGroup group)
        {
            this.UserVariables = new UserVariableType[NUM_USERVAR];
            this.CustomGroupAttributes = new string[6];
            this.CustomScriptAttributes = new string[3];

            this.Script = script.Script;
            this.LOD = Convert.ToInt32(script.LODSize);
            this.UserVariables[0] = script.UserVariable0;
            this.UserVariables[1] = script.UserVariable1;
            this.UserVariables[2] = script.UserVariable2;
            this.UserVariables[3] = script.UserVariable3;
            this.UserVariables[4] = script.UserVariable4;
            this.UserVariables[5] = script.UserVariable5;
            this.UserVariables[6] = script.UserVariable6;
            this.UserVariables[7] = script.UserVariable7;
            this.UserVariables[8] = script.UserVariable8;
            this.UserVariables[9] = script.UserVariable9;

            this.CustomGroupAttributes[0] = group.CustomAttribute1;
            this.CustomGroupAttributes[1] = group.CustomAttribute2;
            this.CustomGroupAttributes[2] = group.CustomAttribute3;
            this.CustomGroupAttributes[3] = group.CustomAttribute4;
            this.CustomGroupAttributes[4] = group.CustomAttribute5;
            this.CustomGroupAttributes[5] = group.CustomAttribute6;

            this.CustomScriptAttributes[0] = script.CustomAttribute1;
            this.CustomScriptAttributes[1] = script.CustomAttribute2;
            this.CustomScriptAttributes[2] = script.CustomAttribute3;

        }

        public List<Job> GenerateAreaJobs(double minLat, double minLon, double maxLat, double maxLon, bool excludeWater)
        {
            List<Job> jobs = new List<Job>();

            // Tile height halves with each LOD step and width is 4/3 of height; LOD 5 gives 90/32
            // = 2.8125 degrees by 3.75.
            this.SizeLat = (90.0 / Math.Pow(2.0,LOD));
            this.SizeLon = SizeLat *  4.0 / 3.0;

            // Floor of the minimum and ceiling of the maximum take in every tile the box touches,
            // and the loops stop before the max index. Latitudes 10 to 15 at LOD 5 give indices 3
            // to 6, so TileY 3, 4 and 5, covering 8.4375 to 16.875. A box with no height lying on
            // a tile boundary yields no tiles.
            int minTileY = Convert.ToInt32(Math.Floor(minLat / SizeLat));
            int maxTileY = Convert.ToInt32(Math.Ceiling(maxLat / SizeLat));
            int minTileX = Convert.ToInt32(Math.Floor(minLon / SizeLon));
            int maxTileX = Convert.ToInt32(Math.Ceiling(maxLon / SizeLon));

            // Built even when water is not excluded.
            WaterMask waterMask = new WaterMask(LOD);


            // The loop variables are the TileX and TileY properties themselves, which is how
            // GetUserVariable sees the current tile.
            for (TileX = minTileX; TileX < maxTileX; TileX++)
            {
                for (TileY = minTileY; TileY < maxTileY; TileY++)
                {
                    TileCenter = new Vector3D((TileX + 0.5) * SizeLon, (TileY + 0.5) * SizeLat, 0);

                    // Only the tile's center point is tested, so a tile is skipped or kept by that
                    // one point.
                    if (excludeWater && waterMask.IsWater(TileCenter))
                    {
                        continue;
                    }

                    Job job = new Job();
                    job.Script = this.Script;
                    // Only non-None slots are added, in slot order, so a None gap shifts later
                    // values left: slots LODBoundingBox, None, CustomScript1 give two arguments.
                    for (int i = 0; i < NUM_USERVAR; i++)
                    {
                        if (this.UserVariables[i] != UserVariableType.None)
                        {
                            job.UserVariables.Add(GetUserVariable(this.UserVariables[i]));
                        }
                    }

                    jobs.Add(job);
                }
            }

            return jobs;

        }

        /// <summary>
        /// Turns one slot type into text for the current tile; a type not handled below, such as
        /// None, gives an empty string.
        /// </summary>
        private string GetUserVariable(UserVariableType userVarType)
        {
            switch (userVarType)
            {
                case UserVariableType.LODBoundingBox:
                        // Tile bounds as minLon;maxLon;minLat;maxLat, formatted with the current
                        // culture; TileX 2 with width 3.75 starts with 7.5;11.25.
                        return string.Format("{0};{1};{2};{3}", TileX * SizeLon, (TileX + 1) * SizeLon, TileY * SizeLat, (TileY + 1) * SizeLat);
                case UserVariableType.LOD0Name:
                case UserVariableType.LOD1Name:
                case UserVariableType.LOD2Name:
                case UserVariableType.LOD3Name:
                case UserVariableType.LOD4Name:
                case UserVariableType.LOD5Name:
                case UserVariableType.LOD6Name:
                case UserVariableType.LOD7Name:
                case UserVariableType.LOD8Name:
                case UserVariableType.LOD9Name:
                case UserVariableType.LOD10Name:
                case UserVariableType.LOD11Name:
                case UserVariableType.LOD12Name:
                case UserVariableType.LOD13Name:
                    {
                        // The LOD names follow LOD0Name in order; the lookup then uses the level
                        // plus 2.
                        int lod = userVarType - UserVariableType.LOD0Name;
                        // LOD3Name, for example, asks for level 5.
                        return TerrainLod.GetFromCenterCoordinate(TileCenter, lod + 2).Name;
                    }

                case UserVariableType.QMID0Name:
                case UserVariableType.QMID1Name:
                case UserVariableType.QMID2Name:
                case UserVariableType.QMID3Name:
                case UserVariableType.QMID4Name:
                case UserVariableType.QMID5Name:
                case UserVariableType.QMID6Name:
                case UserVariableType.QMID7Name:
                    {
                        // The QMID names follow QMID0Name in order, so the offset is the QMID level.
                        int qmidLevel = userVarType - UserVariableType.QMID0Name;
                        return TerrainLod.QMIDName(TileCenter, qmidLevel);
                    }
                case UserVariableType.CustomGroup1:
                case UserVariableType.CustomGroup2:
                case UserVariableType.CustomGroup3:
                case UserVariableType.CustomGroup4:
                case UserVariableType.CustomGroup5:
                case UserVariableType.CustomGroup6:
                    {
                        // The group values follow CustomGroup1 in order, which reads slot 0.
                        return CustomGroupAttributes[userVarType - UserVariableType.CustomGroup1];
                    }
                case UserVariableType.CustomScript1:
                case UserVariableType.CustomScript2:
                case UserVariableType.CustomScript3:
                    {
                        // The script values follow CustomScript1 in order, which reads slot 0.
                        return CustomScriptAttributes[userVarType - UserVariableType.CustomScript1];
                    }
            }

            return string.Empty;
        }
    }
}
