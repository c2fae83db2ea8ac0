/*
 * Builds the fixed union battle map layout once, in a private constructor, and exposes it through
 * the MapInfo of the static Inst singleton. The map has 7 strongholds keyed 0–6 in a dictionary.
 * Each has a position and a sprite name, and from index 1 on also a road sprite name and position.
 * Common.CreateMap reads entries by index up to StrongholdNum, so the keys must stay contiguous
 * from 0 and match that count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class Config
    {
        private Config()
        {
            mapInfo = new MapInfo();
            mapInfo.StrongholdNum = 7;
            mapInfo.Strongholds = new Dictionary<int, StrongholdInfo>();
            // Only indices 0–6 have branches. Raising StrongholdNum alone would add entries with
            // no position or names set here.
            for (int i = 0; i < mapInfo.StrongholdNum; i++)
            {
                StrongholdInfo stInfo = new StrongholdInfo();
                // Index 0 gets no road; CreateMap skips the road when RoadName is null or empty.
                if (i == 0)
                {
                    stInfo.Position = new Vector3(-36.43545f, 41.58905f, -2f);
                    stInfo.StrongholdName = "city_0";
                }
                else if (i == 1)
                {
                    stInfo.Position = new Vector3(-17.3472f, 57.85294f, -2f);
                    // Sprite names repeat across indices (city_0, city_1), so several strongholds
                    // share an image.
                    stInfo.StrongholdName = "city_0";
                    stInfo.RoadName = "lu_1";
                    stInfo.RoadPosition = new Vector3(-23.72758f, 46.32396f, -2f);
                }
                else if (i == 2)
                {
                    stInfo.Position = new Vector3(-1.207298f, 44.48361f, -2f);
                    stInfo.StrongholdName = "city_1";
                    stInfo.RoadName = "lu_2";
                    stInfo.RoadPosition = new Vector3(-8.702972f, 52.09015f, -2f);
                }
                else if (i == 3)
                {
                    stInfo.Position = new Vector3(20.21904f, 56.4711f, -2f);
                    stInfo.StrongholdName = "city_1";
                    stInfo.RoadName = "lu_3";
                    stInfo.RoadPosition = new Vector3(9.408741f, 45.09242f, -2f);
                }
                else if (i == 4)
                {
                    stInfo.Position = new Vector3(27.08257f, 36.15888f, -2f);
                    stInfo.StrongholdName = "city_0";
                    stInfo.RoadName = "lu_4";
                    stInfo.RoadPosition = new Vector3(30.81356f, 45.70988f, -2f);
                }
                else if (i == 5)
                {
                    stInfo.Position = new Vector3(27.61839f, 15.7387f, -2f);
                    stInfo.StrongholdName = "city_1";
                    stInfo.RoadName = "lu_5";
                    stInfo.RoadPosition = new Vector3(29.78442f, 24.51091f, -2f);
                }
                else if (i == 6)
                {
                    stInfo.Position = new Vector3(-12.11136f, 21.3365f, -2f);
                    stInfo.StrongholdName = "city_2";
                    stInfo.RoadName = "lu_6";
                    stInfo.RoadPosition = new Vector3(6.115703f, 12.36783f, -2f);
                }
                mapInfo.Strongholds.Add(i, stInfo);
            }
        }

        /// <summary>
        /// Created when the class is first used; the private constructor keeps every other caller
        /// from making another instance.
        /// </summary>
        public static Config Inst = new Config();

        private MapInfo mapInfo;
        /// <summary>
        /// Read-only access; callers change the layout by mutating the returned MapInfo.
        /// </summary>
        public MapInfo MapInfo { get { return mapInfo; } }
    }
}
