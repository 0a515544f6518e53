/*
 * Holds every vehicle in the static Trains list at a standstill: each tick it zeroes the forward
 * speed, train speed and cruise speed of each non-null entry, so listed trains stay stopped.
 */
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using GTA.Native;
using Microsoft.CSharp.RuntimeBinder;

namespace GTAO_TheECUJob
{
    public class TrainHandler : Script
    {
        public static List<Vehicle> Trains = new List<Vehicle>();

        public TrainHandler()
        {
            Tick += Ontick;
        }

        public void Ontick(Object sender, EventArgs e)
        {
            foreach (var Vehicle in Trains) { if (Vehicle != null) { Vehicle.ForwardSpeed = 0; Function.Call(Hash.SET_TRAIN_SPEED, Vehicle, 0f); Function.Call(Hash.SET_TRAIN_CRUISE_SPEED, Vehicle, 0f); } }
        }
    }
}
