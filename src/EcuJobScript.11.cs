/*
 * Holds hand-placed prop layouts for train cargo containers, grouped into three pools: containers
 * with nothing to rob, containers carrying business crates, and containers carrying the ECU crate.
 * Each pool is a list of BusinessCrateVehicleData, and each of those wraps the ObjectPlacementMap
 * entries for one container scene. An entry hashes its model name through the GET_HASH_KEY native.
 * It then gives an id, a world position and rotation, a parent id, and an offset from that parent.
 * These are instance field initializers, so every hash is recomputed and every list rebuilt each
 * time a RobbableContainer is constructed.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using LemonUI;
using LemonUI.Menus;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Dynamic;
using System.Runtime.CompilerServices;
using static System.Net.Mime.MediaTypeNames;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        public partial class RobbableContainer
        {
            /// <summary>
            /// Ten layouts. Each one opens with a prop_container_ld_pu root whose parent id and
            /// following int are both -1 and whose offsets are zero. Children carry the parent's id
            /// and a 0. A child's stored world transform matches its offset turned by the parent's
            /// heading. In the first layout, the rifle crate's offset (0, 0.7, 0) rotated by
            /// -29.390665 degrees gives about (+0.3436, +0.6099). That puts the crate at -1867.6417
            /// + 0.3436 = -1867.2982 and -3162.0447 + 0.6099 = -3161.4348. Its heading, 60.609314,
            /// is -29.390665 plus the 89.99999 rotation offset. Editing only one of these values
            /// leaves the entry inconsistent.
            /// </summary>
            public List<BusinessCrateVehicleData> Train_NoLoot_ContainerChoices = new()
            {
            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//doesn't have anything to rob. Is wallpaper on top right.
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") ,//0
                    592642,3595011691, new GTA.Math.Vector3(-1867.6417f, -3162.0447f, 12.945808f), new GTA.Math.Vector3(0f, 0.000000f, -29.390665f) ,-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap( GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"xm_prop_crates_rifles_03a") , //1
                    592898,336719957, new GTA.Math.Vector3(-1867.2982f, -3161.4348f, 12.945808f), new GTA.Math.Vector3(0.000000f, 0.000000f, 60.609314f), 592642,0,new GTA.Math.Vector3(0f,0.6999999f,0f) ,new GTA.Math.Vector3(0f,0f,89.99999f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//first one looting garbage, has a battle crate of rifles, and some explosive rifles...its 5 crap items high
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") ,//0
                    580098,3595011691, new GTA.Math.Vector3(-1824.9578f, -3184.5598f, 12.945808f), new GTA.Math.Vector3(0f, 0.000000f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f) ),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crate_art_02_bc") , //1
                    580354,2618146658, new GTA.Math.Vector3(-1824.5946f, -3183.915f, 13.275808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 580098,0, new GTA.Math.Vector3(0.000000f, 0.73999953f, 0.32999995f) ,new GTA.Math.Vector3(0f,0f,0f)),
                     new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ex_prop_crate_closed_mw") , //2
                    580610,3300657431, new GTA.Math.Vector3(-1824.5946f, -3183.915f, 14.615808f), new GTA.Math.Vector3(1.490116e-08f, 3.9756931e-16f, -29.390665f), 580354,  0,new GTA.Math.Vector3(0f, 0f, 1.3399991f),new GTA.Math.Vector3(1.4901161e-08f, 0f, 0f)),

                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//a few battle guns, some jewelery, so a well mixed good looting pass
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    582914,3595011691, new GTA.Math.Vector3(-1836.166f, -3178.8562f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f) ),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02b") , //1
                    583170,890176606, new GTA.Math.Vector3(-1835.5771f, -3177.8105f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 582914,0, new GTA.Math.Vector3(0f,1.2000002f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"sf_prop_sf_laptop_01a"), //2
                    583426,1556895418, new GTA.Math.Vector3(-1836.2742f, -3177.418f, 13.735808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-8.790625f), 582914,0, new GTA.Math.Vector3(-0.80000013f,1.2000002f,0.79000014f), new GTA.Math.Vector3(0f,0f,20.600042f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02b"), //3
                    583682,890176606, new GTA.Math.Vector3(-1838.5581f, -3175.8105f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-29.390665f), 582914,0, new GTA.Math.Vector3(0f,1.2000002f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"0x5ccc56ba"), //4//using 0x5ccc56ba since the value works for same prop "prop_laptop_02_closed
                    583938,1556895418, new GTA.Math.Vector3(-1839.2551f, -3175.418f, 13.735808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-8.790625f), 582914,0, new GTA.Math.Vector3(-0.80000013f,1.2000002f,0.79000014f), new GTA.Math.Vector3(0f,0f,20.600042f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//cargo with open supply box containing some wpn, ins suppressor, and a boat ar
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    587522,3595011691, new GTA.Math.Vector3(-1849.4454f, -3171.653f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crate_gems_bc") , //1
                    587778,1493302556, new GTA.Math.Vector3(-1849.0038f, -3170.869f, 13.245809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f), 587522,0, new GTA.Math.Vector3(0f,0.9000001f,0.30000004f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ex_prop_crate_closed_mw") , //2
                    588034,3300657431, new GTA.Math.Vector3(-1849.0038f, -3170.869f, 14.745809f),new GTA.Math.Vector3(-0f, -0f, -29.390665f), 587778 ,0, new GTA.Math.Vector3(0f,0f,1.5000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//rifles and chak crate w supressor, some plasma cutter as garbage
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    588290,3595011691, new GTA.Math.Vector3(-1852.4447f, -3169.8513f, 12.945808f), new GTA.Math.Vector3(0f,0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ex_prop_crate_ammo_bc") , //1
                    588546,1790162299, new GTA.Math.Vector3(-1852.003f, -3169.0671f, 13.245809f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),588290,0, new GTA.Math.Vector3(0.000000f,0.9000001f,0.30000004f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_box_wood02a_mws") , //2
                    588802,3262175592, new GTA.Math.Vector3(-1851.9049f, -3168.8928f, 14.445808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),588546,0, new GTA.Math.Vector3(0.000000f,0.20000002f,1.2000002f) ,new GTA.Math.Vector3(0f,0f,0f)),

                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// battle boat ar, some ammo
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    594946,3595011691, new GTA.Math.Vector3(-1876.5396f, -3156.4392f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap( GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_boxpile_02c") , //1
                    595202,1280771616, new GTA.Math.Vector3(-1876.2942f, -3156.0037f, 12.845808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 594946,0, new GTA.Math.Vector3(0.000000f,0.50000006f,-0.100000024f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// not a crate really, but the ammo and carrier cargo goes well with rifles and chak!
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                   594434,3595011691, new GTA.Math.Vector3(-1873.5403f, -3158.1409f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"hei_prop_carrier_cargo_03a") , //1
                    594690,102012783, new GTA.Math.Vector3(-1873.344f, -3157.7922f, 13.145808f), new GTA.Math.Vector3(-0f, -0f, -29.390665f), 594434,0, new GTA.Math.Vector3(0f,0.40000004f,0.2f) ,new GTA.Math.Vector3(0f,0f,0f)) ,
                }),

                                 new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//a safe case, and some goons gear.
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    737795,3595011691, new GTA.Math.Vector3(-1822.2786f, -3179.8474f, 12.945809f), new GTA.Math.Vector3(0f, 0f, -30.600336f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crate_closed_bc")  ,  //1
                    441862,539422188, new GTA.Math.Vector3(-1821.8204f, -3179.0728f, 13.24581f), new GTA.Math.Vector3(-0f, -0f, -30.600336f), 737795,0, new GTA.Math.Vector3(0f, 0.9f, 0.29999998f)  , new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_box_wood02a_mws") , //2
                    641552,3262175592, new GTA.Math.Vector3(-1821.8713f, -3179.159f, 14.54581f),  new GTA.Math.Vector3(-0f, -0f, -30.600336f), 737795,0, new GTA.Math.Vector3(0f, 0.79999995f, 1.6000001f) ,new GTA.Math.Vector3(0f,0f,0f)),

                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// a couple of p90s, a xm3 and A X7, with an open crate with more stuff
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                   775442,3595011691, new GTA.Math.Vector3(-1826.0996f, -3177.667f, 12.94581f), new GTA.Math.Vector3(0f, 0f, -28.551758f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"xm3_prop_xm3_crate_phac_01a")  , //1
                        688147,731519783, new GTA.Math.Vector3(-1825.6694f, -3176.8765f, 13.2458105f), new GTA.Math.Vector3(-0f, -0f, -28.551758f), 775442,0, new GTA.Math.Vector3(0f,0.9f,0.29999998f) ,new GTA.Math.Vector3(0f,0f,0f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ch_prop_ch_crate_full_01a"),  //2
                    563220,4114513305, new GTA.Math.Vector3(-1825.6694f, -3176.8765f, 14.44581f), new GTA.Math.Vector3(-0f, -0f, -28.551758f),688147,0, new GTA.Math.Vector3(0f,0f,1.2f)  ,new GTA.Math.Vector3(0f,0f,0f)),

                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// assault sniper rifles, and a sticky bomb
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    311318,3595011691, new GTA.Math.Vector3(-1829.7828f, -3175.5276f, 12.965918f), new GTA.Math.Vector3(0f, 0f, -29.243795f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02a"),//1
                    658205,1726113796, new GTA.Math.Vector3(-1829.1967f, -3174.4805f, 12.965918f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.243795f),311318,0, new GTA.Math.Vector3(0f,1.2f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"h4_prop_h4_box_ammo03a"),//2
                    451359,410904637, new GTA.Math.Vector3(-1828.8092f, -3174.812f, 13.765918f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.243795f),311318,0, new GTA.Math.Vector3(0.49999997f,1.1f,0.79999995f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),
            };

            /// <summary>
            /// Twelve layouts, each opening with a prop_container_ld_pu root that has parent -1.
            /// Crates stack by naming another crate's id as parent rather than the container's. In
            /// the first layout, entry 4 sits on entry 3, entry 3 on entry 2, and entry 2 on the
            /// container. Entry 3's height, 13.345808, is entry 2's 12.945808 plus its 0.39999992 z
            /// offset. The second layout holds two root containers, each with its own children, so
            /// one layout can span more than one container. A -89.99999 rotation offset turns a
            /// crate's heading from -29.390665 to -119.39065.
            /// </summary>
            public List<BusinessCrateVehicleData> Train_BusinessCrate_ContainerChoices = new()
            {
            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//a cargo supply crate, sam drone comlete, some armory drugs, and two chak crates stacked
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    593154,3595011691, new GTA.Math.Vector3(-1870.841f, -3159.7424f, 12.945808f),new GTA.Math.Vector3(0f, 0f, -29.390665f), -1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"xm_prop_crates_sam_01a") , //1
                    593410,1776043012, new GTA.Math.Vector3(-1870.5171f, -3159.1675f, 12.945808f),new GTA.Math.Vector3(-0.000000f, -0.000000f, -119.39065f),593154,0, new GTA.Math.Vector3(0.000000f,0.65999997f,0f) ,new GTA.Math.Vector3(0f,0f,-89.99999f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    593666,1389268380, new GTA.Math.Vector3(-1871.9305f, -3160.0469f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),593154,0, new GTA.Math.Vector3(-0.79999995f,-0.79999995f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //3
                    593922,1877891248, new GTA.Math.Vector3(-1870.8629f, -3160.1892f, 13.345808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),593666,0, new GTA.Math.Vector3(1.0000002f,0.40000013f,0.39999992f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //4
                    594178,1877891248, new GTA.Math.Vector3(-1870.3401f, -3160.4836f, 13.345808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),593922,0, new GTA.Math.Vector3(0.5999999f,0,0f),new GTA.Math.Vector3(0f,0f,0f)),

                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// 2 silenced weapons, and an open crate of grip pistol parts and a sticky
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    589058,3595011691, new GTA.Math.Vector3(-1855.8439f, -3167.7493f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_crates_sam_01a") , //1
                        589314,3454541985, new GTA.Math.Vector3(-1855.4513f, -3167.0522f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -119.39063f),589058,0, new GTA.Math.Vector3(0.000000f,0.79999995f,0.19999999f) , new GTA.Math.Vector3(0f,0f,-89.999985f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //2
                        589570,3595011691, new GTA.Math.Vector3(-1859.0431f, -3166.0476f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crates_wpn_mix_01a")  , //3
                    589826,3821191767, new GTA.Math.Vector3(-1858.6996f, -3165.4377f, 13.145808f), new GTA.Math.Vector3(0f, 0f, 60.609314f), 589570,0, new GTA.Math.Vector3(0f,0.6999999f,0.19999999f) ,new GTA.Math.Vector3(0f,0f,89.99999f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //4
                    590082,1389268380, new GTA.Math.Vector3(-1859.3866f, -3166.6575f, 13.045809f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),589570,0, new GTA.Math.Vector3(0f,-0.6999999f,0.099999994f),new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// 2 crates of keycards, a sticky bomb and 2 crates of grip pistol and sticky bomb parts
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    591362,3595011691, new GTA.Math.Vector3(-1864.8424f, -3163.346f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02b"),//1
                    591618,890176606, new GTA.Math.Vector3(-1864.2535f, -3162.3003f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 591362,0, new GTA.Math.Vector3(0f,1.1999999f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    591874,1389268380, new GTA.Math.Vector3(-1865.3162f, -3162.9644f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),591362,0, new GTA.Math.Vector3(-0.59999996f,0.099999994f,0.19999999f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    592130,1389268380, new GTA.Math.Vector3(-1865.9541f, -3164.097f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),591362,0, new GTA.Math.Vector3(-0.5999999f,-1.2f,0.19999999f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a"),//4
                    592386,1389268380, new GTA.Math.Vector3(-1864.2705f, -3163.5532f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f) ,591362,0, new GTA.Math.Vector3(0.59999996f,0.099999994f,0.19999999f),new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// closed epsilon program crate, other associated crates
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    590338,3595011691, new GTA.Math.Vector3(-1862.0424f, -3164.346f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crates_rifles_02a") , //1
                    590594,172827882, new GTA.Math.Vector3(-1862.0474f, -3163.5398f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 590338,0, new GTA.Math.Vector3(-0.39999998f,0.6999999f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a")  , //2
                    590850,1389268380, new GTA.Math.Vector3(-1863.0449f, -3164.6995f, 13.045809f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 590338,0, new GTA.Math.Vector3(-0.6999999f,-0.79999995f,0.099999994f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b")  ,  //3
                    591106,1877891248, new GTA.Math.Vector3(-1862.9468f, -3164.5251f, 14.345808f), new GTA.Math.Vector3(0f, 0f, 20.609343f), 590338,0, new GTA.Math.Vector3(-0.6999999f,-0.5999999f,1.4000001f),new GTA.Math.Vector3(0f,0f,50.000015f))
                }),


            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// well stocked crate for eight guns
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    585986,3595011691, new GTA.Math.Vector3(-1846.3462f, -3173.2546f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //1
                    586242,1389268380, new GTA.Math.Vector3(-1846.3782f, -3172.0889f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),585986,0, new GTA.Math.Vector3(-0.6000001f,1.0000001f,0.20000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"reh_prop_reh_box_metal_01a") , //2
                    586498,3810556713, new GTA.Math.Vector3(-1845.4468f, -3172.2693f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),585986,0, new GTA.Math.Vector3(0.3f,1.3000002f,0.20000002f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap( GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b")  , //3
                    586754,1877891248, new GTA.Math.Vector3(-1845.7412f, -3172.792f, 13.345808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),585986,0, new GTA.Math.Vector3(0.30000004f,0.7000001f,0.40000004f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //4
                     587010,1877891248, new GTA.Math.Vector3(-1847.1685f, -3172.6768f, 13.345808f), new GTA.Math.Vector3(0.100000024f, -3.3350576e-09f, 60.609318f), 587266,0, new GTA.Math.Vector3(-0.40000004f,-0.09999997f,-4.4703484e-08f) ,new GTA.Math.Vector3(0.10000002f,0f,89.999985f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //5
                     587266,1877891248, new GTA.Math.Vector3(-1846.7709f, -3172.786f, 13.345808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f), 585986,0, new GTA.Math.Vector3(-0.6000001f,0.19999999f,0.40000007f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// 3 keycards, and an explosive crate
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    584706,3595011691, new GTA.Math.Vector3(-1843.147f, -3174.8562f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //1
                    584962,1389268380, new GTA.Math.Vector3(-1843.179f, -3173.6904f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),584706,0, new GTA.Math.Vector3(-0.60000014f,1.0000001f,0.20000002f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    585218,1389268380, new GTA.Math.Vector3(-1842.1334f, -3174.2793f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),584706,0, new GTA.Math.Vector3(0.6000001f,1.0000001f,0.20000002f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    585474,1389268380, new GTA.Math.Vector3(-1843.768f, -3174.736f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),584706,0, new GTA.Math.Vector3(-0.60000014f,-0.20000014f,0.20000002f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //4
                    585730,1389268380, new GTA.Math.Vector3(-1842.7223f, -3175.325f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),584706,0, new GTA.Math.Vector3(0.6000001f,-0.20000014f,0.20000002f),new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// a closed prop of a drone
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    584194,3595011691, new GTA.Math.Vector3(-1839.147f, -3176.8562f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b"),//1
                    584450,1877891248, new GTA.Math.Vector3(-1838.3077f, -3176.1812f, 13.945808f), new GTA.Math.Vector3(0f,0f, -59.390656f),584194,0, new GTA.Math.Vector3(0.39999998f,1.0000001f,1.0000001f)  ,new GTA.Math.Vector3(0f,0f,-30f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02b") , //2
                        583170,890176606, new GTA.Math.Vector3(-1835.5771f, -3177.8105f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),584194,0, new GTA.Math.Vector3(0f,1.2000002f,0f),new GTA.Math.Vector3(0f,0f,0f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"sf_prop_sf_laptop_01a"), //3
                    583426,1556895418, new GTA.Math.Vector3(-1836.2742f, -3177.418f, 13.735808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-8.790625f),584194,0, new GTA.Math.Vector3(-0.80000013f,1.2000002f,0.79000014f), new GTA.Math.Vector3(0f,0f,20.600042f)) ,
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_bench_02b"), //4
                    583682,890176606, new GTA.Math.Vector3(-1838.5581f, -3175.8105f, 12.945808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-29.390665f),584194,0, new GTA.Math.Vector3(0f,1.2000002f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"0x5ccc56ba") , //5
                    583938,1556895418, new GTA.Math.Vector3(-1839.2551f, -3175.418f, 13.735808f), new GTA.Math.Vector3(-0.000000f, -0.000000f,-8.790625f),584194,0, new GTA.Math.Vector3(-0.80000013f,1.2000002f,0.79000014f), new GTA.Math.Vector3(0f,0f,20.600042f))
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()//with garbage battle rifles with a suppressor in a battle rifle crate, some armored vehicle parts
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    581890,3595011691, new GTA.Math.Vector3(-1832.7668f, -3180.5579f, 12.945808f), new GTA.Math.Vector3(0f,0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_cratexpld_01a") , //1
                        582146,2997298993, new GTA.Math.Vector3(-1832.7988f, -3179.392f, 13.045809f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),581890,0, new GTA.Math.Vector3(-0.59999996f,1.0000000f,0.099999994f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                        582402,1389268380, new GTA.Math.Vector3(-1831.7533f, -3179.981f, 13.045809f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -29.390665f),581890,0, new GTA.Math.Vector3(0.5999999f, 1f, 0.099999994f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //3
                        582658,1877891248, new GTA.Math.Vector3(-1832.7988f, -3179.392f, 14.345808f), new GTA.Math.Vector3(0f,0f,7.0093493f),581890,0, new GTA.Math.Vector3(-0.59999996f,1.0000000f,1.4000001f) ,new GTA.Math.Vector3(0f,0f,36.400017f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    595458,3595011691, new GTA.Math.Vector3(-1879.2389f, -3154.3372f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ba_prop_battle_crates_pistols_01a") , //1
                    595970,1118384618, new GTA.Math.Vector3(-1879.369f, -3153.3457f, 13.145808f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),595458,0, new GTA.Math.Vector3(-0.6000001f,0.80000013f,0.2f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    596226,1389268380, new GTA.Math.Vector3(-1878.3235f, -3153.9346f, 13.145808f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),595970,0, new GTA.Math.Vector3(1.2000002f,0f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    596482,1389268380, new GTA.Math.Vector3(-1880.007f, -3154.4783f, 13.145808f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),595970,0, new GTA.Math.Vector3(0f,-1.3000002f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //4
                    596738,1389268380, new GTA.Math.Vector3(-1878.4106f, -3153.8855f, 14.245809f), new GTA.Math.Vector3(-0f, -0f, -52.390667f),596226,0, new GTA.Math.Vector3(-0.10000002f,0f,1.1000001f) ,new GTA.Math.Vector3(0f,0f,-23.000004f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    596994,3595011691, new GTA.Math.Vector3(-1882.1382f, -3152.3352f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"gr_prop_gr_crates_rifles_01a") , //1
                    597250,3107036347, new GTA.Math.Vector3(-1882.3064f, -3151.2075f, 13.045809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),596994,0, new GTA.Math.Vector3(-0.7000001f,0.90000015f,0.1f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    597506,1389268380, new GTA.Math.Vector3(-1881.2609f, -3151.7964f, 13.145809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),597250,0, new GTA.Math.Vector3(1.2000002f,0f,0.10000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    597762,1389268380, new GTA.Math.Vector3(-1882.9443f, -3152.34f, 13.145809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),597250,0, new GTA.Math.Vector3(0f,-1.3000002f,0.10000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    598018,3595011691, new GTA.Math.Vector3(-1884.9375f, -3151.134f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"ch_prop_ch_crate_01a") , //1
                    598274,2881505311, new GTA.Math.Vector3(-1885.1057f, -3150.0063f, 13.045809f), new GTA.Math.Vector3(-0f, -0f, -119.39066f),598018,0, new GTA.Math.Vector3(-0.7000001f,0.90000015f,0.10000002f) ,new GTA.Math.Vector3(0f,0f,-90.00001f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    598530,1389268380, new GTA.Math.Vector3(-1884.1473f, -3150.5461f, 13.145809f), new GTA.Math.Vector3(-0f, -0f, -119.39066f),598274,0, new GTA.Math.Vector3(0f,1.1000001f,0.10000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    598786,1389268380, new GTA.Math.Vector3(-1884.2345f, -3150.497f, 14.24581f), new GTA.Math.Vector3(0f, -0f, 110.60932f),598530,0, new GTA.Math.Vector3(0f,-0.10000006f,1.1000001f) ,new GTA.Math.Vector3(0f,0f,-130.00002f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //4
                    599042,1877891248, new GTA.Math.Vector3(-1885.907f, -3150.8176f, 13.345809f), new GTA.Math.Vector3(-0f, -0f, -119.39066f),598274,0, new GTA.Math.Vector3(1.1000003f,-0.29999983f,0.30000004f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_drop_armscrate_01b") , //5
                    599298,1877891248, new GTA.Math.Vector3(-1886.2014f, -3151.3403f, 13.345809f), new GTA.Math.Vector3(-0f, -0f, -119.39066f),599042,0, new GTA.Math.Vector3(0.6000001f,0f,0f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),

            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu") , //0
                    599554,3595011691, new GTA.Math.Vector3(-1888.7366f, -3149.3323f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390665f),-1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_mb_cargo_04a") , //1
                    599810,897366637, new GTA.Math.Vector3(-1888.2949f, -3148.548f, 13.145808f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),599554,0, new GTA.Math.Vector3(0f,0.90000015f,0.20000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //2
                    600066,1389268380, new GTA.Math.Vector3(-1889.4557f, -3149.3862f, 13.245809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),599810,0, new GTA.Math.Vector3(-0.6000001f,-1.3000003f,0.10000002f) ,new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"m23_1_prop_m31_crate_ch_04a") , //3
                    600322,1389268380, new GTA.Math.Vector3(-1889.4557f, -3149.3862f, 14.345809f), new GTA.Math.Vector3(-0f, -0f, -29.390665f),600066,0, new GTA.Math.Vector3(0f,0f,1.1000001f) ,new GTA.Math.Vector3(0f,0f,0f)),
                }),
            };

            /// <summary>
            /// Holds a single layout, so any choice made from this list lands on the same
            /// three-entry tree: container, crate on the container, and control unit on the crate.
            /// The control unit's transform chains through both parents. Its height is the crate's
            /// 13.145808 plus the 1.2 z offset, giving 14.345808. Its heading is the crate's
            /// -119.39065 plus -6.3999963, giving about -125.79064. The crate's own heading is the
            /// container's -29.390667 plus -89.99999.
            /// </summary>
            public List<BusinessCrateVehicleData> Train_ECU_ContainerChoices = new()
            {
            new BusinessCrateVehicleData(new List<ObjectPlacementMap>()// big train crate with plans and pistol ammo!
                {
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"prop_container_ld_pu"), //0
                    250230,3595011691,  new GTA.Math.Vector3(-1828.9678f, -3182.5598f, 12.945808f), new GTA.Math.Vector3(0f, 0f, -29.390667f), -1,-1,new GTA.Math.Vector3(0f,0f,0f),new GTA.Math.Vector3(0f,0f,0f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"tr_prop_tr_crates_sam_01a"),//1
                    596598,3410831756, new GTA.Math.Vector3(-1828.5752f, -3181.8628f, 13.145808f), new GTA.Math.Vector3(-0.000000f, -0.000000f, -119.39065f), 250230,0, new GTA.Math.Vector3(0f,0.79999995f,0.19999999f),new GTA.Math.Vector3(0f,0f,-89.99999f)),
                    new ObjectPlacementMap(GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_HASH_KEY,"tr_prop_tr_control_unit_01a"), //2
                    551689,92049373, new GTA.Math.Vector3(-1828.8206f, -3182.2983f, 14.345808f), new GTA.Math.Vector3(0f, -0.000000f, -125.79064f), 596598,0, new GTA.Math.Vector3(0.4999999f,4.172325e-07f,1.2f), new GTA.Math.Vector3(0f,0f,-6.3999963f))


                }),
            };

        }
    }
}
