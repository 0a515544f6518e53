// Stand-in for the game script host's native calls (ScriptHookVDotNet v3: GTA.Native.Function,
// InputArgument, OutputArgument) and the natives the mod calls, answered from the stand-in world.
// Natives that nothing reads are recorded (Natives.Last) and do nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA.Native
{
    public class InputArgument
    {
        public InputArgument(object value) { Value = value; }
        public object Value { get; }

        public static implicit operator InputArgument(bool value) => new InputArgument(value);
        public static implicit operator InputArgument(byte value) => new InputArgument((int)value);
        public static implicit operator InputArgument(int value) => new InputArgument(value);
        public static implicit operator InputArgument(uint value) => new InputArgument((int)value);
        /// <summary>
        /// Long and ulong values are cut to their low 32 bits here, so a number outside int range
        /// reaches the natives changed; the script host keeps all 64 bits.
        /// </summary>
        public static implicit operator InputArgument(long value) => new InputArgument((int)value);
        public static implicit operator InputArgument(ulong value) => new InputArgument((int)value);
        public static implicit operator InputArgument(float value) => new InputArgument(value);
        public static implicit operator InputArgument(double value) => new InputArgument((float)value);
        public static implicit operator InputArgument(string value) => new InputArgument(value);
        public static implicit operator InputArgument(Entity value) => new InputArgument(value == null ? 0 : value.Handle);
        /// <summary>
        /// A player is passed as the object itself, which Natives.I reads as 0; the script host
        /// passes the player's handle.
        /// </summary>
        public static implicit operator InputArgument(Player value) => new InputArgument(value);
        public static implicit operator InputArgument(Blip value) => new InputArgument(value == null ? 0 : value.Handle);
        public static implicit operator InputArgument(Model value) => new InputArgument(value.Hash);
        public static implicit operator InputArgument(RelationshipGroup value) => new InputArgument(value.Hash);
        public static implicit operator InputArgument(OutputArgument value) => new InputArgument(value);
        public static implicit operator InputArgument(WeaponHash value) => new InputArgument((int)value);
        public static implicit operator InputArgument(VehicleWeaponHash value) => new InputArgument((int)value);
    }

    public class OutputArgument
    {
        public object Result;
        public T GetResult<T>() => Result is T t ? t : default(T);
    }

    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments) => Natives.Invoke(hash, arguments);

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object r = Natives.Invoke(hash, arguments);
            Type t = typeof(T);
            if (typeof(Entity).IsAssignableFrom(t))
            {
                Entity e = r is int h && h != 0 ? World.Wrap(h) : null;
                return e is T te ? te : default(T);
            }
            if (t == typeof(Blip)) { return r is int b && World.Blips.ContainsKey(b) ? (T)(object)new Blip(b) : default(T); }
            if (r == null) { return default(T); }
            if (r is T same) { return same; }
            return (T)Convert.ChangeType(r, t);
        }
    }
}
