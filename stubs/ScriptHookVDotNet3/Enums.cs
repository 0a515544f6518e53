// Stand-in for the game script host's enums (ScriptHookVDotNet v3): the members the mod names. Model
// and weapon members carry the hash of the game's name; the others only need to be distinct.
namespace GTA
{
    public enum PedHash : uint
    {
        Michael = 225514697, Franklin = 2602752943, Trevor = 2608926626, FreemodeMale01 = 1885233650,
        Car3Guy1 = 2230970679, Blackops01SMY = 3019107892
    }

    public enum VehicleHash : uint { Freight = 1030400667 }

    public enum WeaponHash : uint
    {
        Pistol = 453432689, MicroSMG = 324215364, CarbineRifle = 2210333304, RPG = 2982836145,
        HomingLauncher = 1672152130, GrenadeLauncher = 2726580491, Railgun = 1834241177, Grenade = 2481070269,
        StickyBomb = 741814745, Parachute = 4222310262
    }

    public enum VehicleWeaponHash : uint { PlaneRocket = 3473446624, PlayerBuzzard = 1186503822 }

    public enum Control
    {
        Phone = 27, Context = 51, PhoneCancel = 177,
        FrontendDown = 187, FrontendUp = 188, FrontendLeft = 189, FrontendRight = 190, FrontendAccept = 201, FrontendCancel = 202
    }

    public enum BlipSprite { Standard = 1, Enemy = 270, HelicopterAnimated = 422, Jet = 424, Truck = 477 }
    public enum BlipColor { White = 0, Red = 1, Green = 2, Blue = 3, Yellow = 5 }
    public enum MarkerType { VerticalCylinder = 1, ChevronUpx1 = 20 }
    public enum IntersectFlags { Everything = -1 }
    public enum AnimationFlags { Loop = 1 }
    public enum FiringPattern : uint { FullAuto = 3337513804, BurstFire = 3607063905, BurstFireRifle = 2627734313, BurstFireSMG = 3607063906, BurstFireMicro = 1122960381, SingleShot = 1566631136 }
    /// <summary>
    /// Only Driver is named here. The library's VehicleSeat also names the passenger seats.
    /// </summary>
    public enum VehicleSeat { Driver = -1 }
    public enum VehicleColor { MetallicRed = 27, MatteBlack = 12 }
    public enum VehicleModType
    {
        Spoilers = 0, FrontBumper = 1, RearBumper = 2, SideSkirt = 3, Exhaust = 4, Frame = 5, Grille = 6, Hood = 7, Fender = 8,
        RightFender = 9, Roof = 10, Engine = 11, Brakes = 12, Transmission = 13, Horns = 14, Suspension = 15, Armor = 16,
        FrontWheel = 23, RearWheel = 24, Livery = 48
    }
    public enum VehicleLockStatus { Unlocked = 1, CanBeBrokenIntoPersist = 7 }
    public enum VehicleLandingGearState { Deployed = 0, Retracted = 3, Broken = 4 }
    public enum VehicleMissionType { Attack = 6, PoliceBehaviour = 22 }
    public enum LeaveVehicleFlags { None = 0 }
    public enum AudioFlags { LoadMPData = 0 }
}
