/*
 * Helpers for the job script that rebuild a garage interior, test distances, stream animation and
 * texture dictionaries, and draw timer-style bars on screen. ReloadInteiror reads the shared
 * BedroomId, LiftId, StyleId and ColorId fields to decide which entity sets to show, and it writes
 * ClutterId as it goes. CreateBanner fills the shared RectangleGUI that SetBanner later hands to
 * LemonUI menus, so it has to run first. DrawProgressBar_Advanced positions a bar by slot and
 * sizes its fill through progressxcoord and progresswidth. It draws through drawSprite2 and
 * drawText, which call the game's drawing natives directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using iFruitAddon2;
using Font = GTA.UI.Font;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        /// <summary>
        /// Assigns the shared RectangleGUI instance as the menu's banner, so every menu passed here
        /// shares one rectangle object. CreateBanner must have run first, or the menu gets whatever
        /// RectangleGUI holds at that moment.
        /// </summary>
        public void SetBanner(LemonUI.Menus.NativeMenu menu)
        {
            menu.Banner = RectangleGUI;
        }

        /// <summary>
        /// Replaces RectangleGUI with a new opaque black rectangle. Menus that already received the
        /// old instance through SetBanner keep the old one.
        /// </summary>
        public void CreateBanner()
        {
            // Anchored at the origin with zero width and a height of 108.
            RectangleGUI = new LemonUI.Elements.ScaledRectangle(new Point(0, 0), new Size(0, 108));
            RectangleGUI.Color = Color.FromArgb(255, 0, 0, 0);
        }

        /// <summary>
        /// Reloads the garage placement and resets its entity sets. Every set is first switched
        /// off. The interior is refreshed, then a chosen combination is switched on from the
        /// BedroomId, LiftId, StyleId and ColorId fields and the interior is refreshed again.
        /// Running it again with different field values restyles the garage, because the disable
        /// pass clears whatever the last call enabled.
        /// </summary>
        public void ReloadInteiror()
        {
            // Removing the placement before requesting it again forces the game to stream it back
            // in.
            Function.Call(Hash.REMOVE_IPL, new InputArgument[1]
            {
                "tr_int_placement_tr_interior_0_tuner_mod_garage_milo_"
            });
            Function.Call(Hash.REQUEST_IPL, new InputArgument[1]
            {
                "tr_int_placement_tr_interior_0_tuner_mod_garage_milo_"
            });
            // Finds the interior by a point inside the garage. The returned id is what every prop
            // call below works on, so these coordinates have to stay inside the interior.
            int num = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, new InputArgument[3]
            {
                -1350f,
                150f,
                -100f
            });
            // Switches off each known entity set so that the enable pass further down starts from
            // a blank interior.
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bedroom"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bedroom_empty"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bombs"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_box_clutter"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_car_lift_cutscene"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_car_lift_default"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_car_lift_purchase"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_chalkboard"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_container"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_cut_seats"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_def_table"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_drive"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_ecu"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_IAA"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_jammers"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_laptop"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_lightbox"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_methLab"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_plate"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_scope"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_table"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_virus"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_thermal"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_train"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_tints"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_2"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bedroom"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bedroom_empty"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bombs"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_box_clutter"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_car_lift_cutscene"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_chalkboard"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_container"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_cut_seats"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_def_table"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_drive"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_ecu"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_IAA"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_jammers"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_laptop"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_lightbox"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_methLab"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_plate"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_scope"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_table"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_virus"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_thermal"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_train"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_tints"
            });
            // Style sets 1 to 9 are all cleared here, so after the later enable only the one named
            // by StyleId is active.
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_1"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_2"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_3"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_4"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_5"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_6"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_7"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_8"
            });
            Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_9"
            });
            // Applies the disabled state before anything is enabled.
            Function.Call(Hash.REFRESH_INTERIOR, new InputArgument[1]
            {
                num
            });
            // BedroomId 1 shows the furnished bedroom and 0 the empty one. Any other value leaves
            // both off.
            if (BedroomId == 1)
            {
                Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
                {
                    num,
                    "entity_set_bedroom"
                });
            }

            if (BedroomId == 0)
            {
                Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
                {
                    num,
                    "entity_set_bedroom_empty"
                });
            }

            // Overwrites the shared ClutterId with 1 before it is tested. Callers therefore see 1
            // afterwards, and the box clutter set ends disabled.
            ClutterId = 1;
            if (ClutterId == 0)
            {
                Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
                {
                    num,
                    "entity_set_box_clutter"
                });
            }

            if (ClutterId == 1)
            {
                Function.Call(Hash.DISABLE_INTERIOR_PROP, new InputArgument[2]
                {
                    num,
                    "entity_set_box_clutter"
                });
            }


            // These sets are enabled on every call, whatever the field values are.
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_bombs"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_car_lift_cutscene"
            });
            // LiftId 0 shows only the default lift. LiftId 1 shows the default lift plus the
            // purchase set. Any other value shows no lift set.
            if (LiftId == 0)
            {
                Function.Call(Hash._ENABLE_INTERIOR_PROP, num, "entity_set_car_lift_default");
            }

            if (LiftId == 1)
            {
                Function.Call(Hash._ENABLE_INTERIOR_PROP, num, "entity_set_car_lift_default");
                Function.Call(Hash._ENABLE_INTERIOR_PROP, num, "entity_set_car_lift_purchase");
            }

            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_chalkboard"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_container"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_cut_seats"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_def_table"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_drive"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_ecu"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_IAA"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_jammers"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_laptop"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_lightbox"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_methLab"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_plate"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_scope"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_table"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_virus"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_thermal"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_train"
            });
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_tints"
            });

            // Calls a native given only by its raw hash with the interior id, the tints set name
            // and ColorId. The set must already be enabled, which the call just above does.
            Function.Call((Hash)3590001984630001091, new InputArgument[3]
            {
                num,
                "entity_set_tints",
                ColorId
            });
            // Builds the set name from StyleId. For example, StyleId 3 gives "entity_set_style_3".
            // A value outside 1 to 9 names a set that the disable pass never touched.
            Function.Call(Hash._ENABLE_INTERIOR_PROP, new InputArgument[2]
            {
                num,
                "entity_set_style_" + StyleId
            });
            // A second refresh makes the newly enabled sets and the tint take effect.
            Function.Call(Hash.REFRESH_INTERIOR, new InputArgument[1]
            {
                num
            });
        }


        /// <summary>
        /// Compares two points against a radius using squared distance, so no square root is taken.
        /// Radius is squared, and VDIST2 returns the squared distance between the points. For
        /// example, with Radius 5 the limit is 25. Points (0,0,0) and (3,4,0) give 25, so "&lt;="
        /// and "&gt;=" return true while "&lt;" and "&gt;" return false.
        /// </summary>
        public static bool GetDistance_VDIST2(Vector3 _1, Vector3 _2, string Sign, float Radius)
        {
            var flag = false;
            // A negative radius squares to the same value as its positive form, so -5 acts like 5.
            var num = Radius * Radius;
            var num2 = Function.Call<float>(Hash.VDIST2, new InputArgument[6]
            {
                _1.X, _1.Y, _1.Z, _2.X, _2.Y,
                _2.Z
            });
            // Sign is matched exactly against the four supported operators. Any other string, such
            // as "=" or " <", matches none of them and the method returns false.
            if (Sign.Equals("<="))
                if (num2 <= num)
                    flag = true;
            if (Sign.Equals("<"))
                if (num2 < num)
                    flag = true;
            if (Sign.Equals(">="))
                if (num2 >= num)
                    flag = true;
            if (Sign.Equals(">"))
                if (num2 > num)
                    flag = true;
            return flag;
        }

        /// <summary>
        /// Blocks the calling script until the animation dictionary is loaded. It re-requests the
        /// dictionary and yields one tick per pass, then returns the same name so a call can be
        /// used inline as an argument.
        /// </summary>
        public static string LoadDict(string dict)
        {
            while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, new InputArgument[1]
                   {
                       dict
                   }))
            {
                Function.Call(Hash.REQUEST_ANIM_DICT, new InputArgument[1]
                {
                    dict
                });
                // Yield hands control back to the game, which lets the streaming progress between
                // checks. This means the method can only be called from a script's own execution.
                Script.Yield();
            }

            return dict;
        }

        /// <summary>
        /// Same request-and-yield loop as LoadDict, but for streamed texture dictionaries. It also
        /// returns the dictionary name unchanged.
        /// </summary>
        public static string LoadStreamedTextureDict(string dict)
        {
            while (!Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, new InputArgument[1]
                   {
                       dict
                   }))
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, new InputArgument[1]
                {
                    dict
                });
                Script.Yield();
            }

            return dict;
        }

        /// <summary>
        /// Gives the centre X of a progress fill whose left edge stays at 0.9. Sprites are drawn by
        /// their centre, so the centre moves half the fill width, which is 0.04 of the fraction.
        /// For example, 0.5 gives 0.92 for a fill 0.04 wide spanning 0.90 to 0.94. A fraction of 1
        /// gives 0.94, the same centre as the full background fill.
        /// </summary>
        private float progressxcoord(float percent)
        {
            var num = 0.04f * percent;
            var num2 = 0.9f + num;
            return num2;
        }

        /// <summary>
        /// Same centre calculation as the other overload, but starting from a caller-given left
        /// edge X instead of 0.9.
        /// </summary>
        private float progressxcoord(float X, float percent)
        {
            var num = 0.04f * percent;
            var num2 = X + num;
            return num2;
        }

        /// <summary>
        /// Fill width is 0.08 of the fraction, matching the 0.08-wide background fill at a fraction
        /// of 1. The fraction is used as is, so 1.5 gives 0.12.
        /// </summary>
        private float progresswidth(float percent)
        {
            var num = 0.08f * percent;
            return num;
        }

        /// <summary>
        /// Requests the texture dictionary every time it is called, and only draws once the game
        /// reports it loaded. It never blocks, so the sprite is simply absent on calls made before
        /// streaming finishes. Colour and alpha take 0 to 255, and the heading is always 0.
        /// </summary>
        private static void drawSprite2(string textureDict, string textureName, float screenX, float screenY,
            float width, float height, int r, int g, int b, int alpha)
        {
            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, new InputArgument[2]
            {
                textureDict,
                0
            });
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, new InputArgument[1]
                {
                    textureDict
                }))
                Function.Call(Hash.DRAW_SPRITE, new InputArgument[12]
                {
                    textureDict, textureName, screenX, screenY, width, height, 0,
                    r, g, b, alpha, 0
                });
        }

        /// <summary>
        /// Draws one labelled bar. Slot sets its height on screen: slot 1 sits at Y 0.97 and each
        /// higher slot is 0.03 further up, to 0.76 for slot 8, while X is 0.89 for all of them.
        /// CrntValue / MaxValue is the fill fraction, and a MaxValue of 0 makes it infinite or NaN
        /// under float division rather than throwing.
        /// </summary>
        public void DrawProgressBar_Advanced(string Name, int Slot, float CrntValue, float MaxValue,
            Color MarkerColor, bool ShowBarLines = false)
        {
            // Any Slot outside 1 to 8 leaves both coordinates at 0, so the bar is drawn centred on
            // the top-left corner of the screen.
            var num = 0f;
            var num2 = 0f;
            if (Slot == 1)
            {
                num = 0.89f;
                num2 = 0.97f;
            }

            if (Slot == 2)
            {
                num = 0.89f;
                num2 = 0.94f;
            }

            if (Slot == 3)
            {
                num = 0.89f;
                num2 = 0.91f;
            }

            if (Slot == 4)
            {
                num = 0.89f;
                num2 = 0.88f;
            }

            if (Slot == 5)
            {
                num = 0.89f;
                num2 = 0.85f;
            }

            if (Slot == 6)
            {
                num = 0.89f;
                num2 = 0.82f;
            }

            if (Slot == 7)
            {
                num = 0.89f;
                num2 = 0.79f;
            }

            if (Slot == 8)
            {
                num = 0.89f;
                num2 = 0.76f;
            }

            // Two black backgrounds 0.21 wide, one centred on the bar and one 0.1 to its left,
            // together cover the label area and the bar area.
            drawSprite2("timerbars", "all_black_bg", num, num2, 0.21f, 0.04f, byte.MaxValue, byte.MaxValue, byte.MaxValue,
                byte.MaxValue);
            drawSprite2("timerbars", "all_black_bg", num - 0.1f, num2, 0.21f, 0.04f, byte.MaxValue, byte.MaxValue,
                byte.MaxValue, byte.MaxValue);
            // A dimmed track the full 0.08 width, centred at X plus 0.05. Its left edge is at 0.9,
            // the same point progressxcoord anchors the fill to.
            drawSprite2("timerbars", "damagebarfill_128", num + 0.05f, num2, 0.08f, 0.03f, MarkerColor.R, MarkerColor.G,
                MarkerColor.B, 130);
            // The opaque fill drawn over the track. For example, CrntValue 30 and MaxValue 60 give
            // 0.5, which is centre 0.92 and width 0.04.
            drawSprite2("timerbars", "damagebarfill_128", progressxcoord(CrntValue / MaxValue), num2,
                progresswidth(CrntValue / MaxValue), 0.03f, MarkerColor.R, MarkerColor.G, MarkerColor.B, byte.MaxValue);
            // Four marker overlays are drawn over the same rectangle as the track, in black at
            // full alpha.
            if (ShowBarLines)
            {
                drawSprite2("timerbar_lines", "LineMarker20_128", num + 0.05f, num2, 0.08f, 0.03f, 0, 0, 0,
                    byte.MaxValue);
                drawSprite2("timerbar_lines", "LineMarker40_128", num + 0.05f, num2, 0.08f, 0.03f, 0, 0, 0,
                    byte.MaxValue);
                drawSprite2("timerbar_lines", "LineMarker60_128", num + 0.05f, num2, 0.08f, 0.03f, 0, 0, 0,
                    byte.MaxValue);
                drawSprite2("timerbar_lines", "LineMarker80_128", num + 0.05f, num2, 0.08f, 0.03f, 0, 0, 0,
                    byte.MaxValue);
            }

            // The label goes at the left background's centre, raised 0.016 so its top lines up
            // with the bar row, in white at scale 0.3.
            drawText(Name, num - 0.1f, num2 - 0.016f, 0.3f, byte.MaxValue, byte.MaxValue, byte.MaxValue);
        }

        /// <summary>
        /// Displays text through the begin, add-component and end sequence. The text is added as a
        /// player-name substring, so the string is shown as given rather than looked up as a label.
        /// Colour and scale have to be set before the end call, because that call is what draws.
        /// </summary>
        private static void drawText(string text, float x, float y, float scale, int r, int g, int b)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, new InputArgument[1] { "STRING" });
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, new InputArgument[1] { text });
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            Function.Call(Hash.SET_TEXT_SCALE, 0f, scale);
            // x and y are normalised screen coordinates from 0 to 1, the same space the sprite
            // helpers use.
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, x, y, 0.1);
        }

        /// <summary>
        /// Projects a world position onto the screen and returns the two output values as
        /// normalised X and Y. The boolean result of the native is not checked, so the vector comes
        /// back whether or not the point was on screen.
        /// </summary>
        private Vector2 World3DToScreen2d(Vector3 pos)
        {
            var result = new OutputArgument();
            var result2 = new OutputArgument();
            Function.Call<bool>(Hash.GET_SCREEN_COORD_FROM_WORLD_COORD, new InputArgument[5]
            {
                pos.X,
                pos.Y,
                pos.Z,
                result,
                result2
            });
            return new Vector2(result.GetResult<float>(), result2.GetResult<float>());
        }
    }
}
