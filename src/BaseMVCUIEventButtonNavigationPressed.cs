/*
 * Event data for a UI button press, generic over an enum of button IDs, plus a ready-made
 * navigation variant with Next and Back; each class carries its own EventType name.
 */
using UnityEngine;

using System;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  [EventType("MVCUIEventButtonNavPressed")]
  public class BaseMVCUIEventButtonNavigationPressed : BaseMVCUIEventButtonPressed<BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation>
  {
    #region Public Enums
    public enum EnumButtonIDsNavigation
    {
      Next = 0,
      Back = 1
    }
    #endregion

    public BaseMVCUIEventButtonNavigationPressed() : base() { }
    public BaseMVCUIEventButtonNavigationPressed(EnumButtonIDsNavigation buttonID) : base(buttonID) { }
  }

  [EventType("BaseMVCUIEventButtonPressed")]
  public class BaseMVCUIEventButtonPressed<TEnumButtonID> : EventDataBase
    where TEnumButtonID : struct, IConvertible, IComparable, IFormattable
  {
    #region Public Variables
    /// <summary>
    /// With the parameterless constructor this stays at the enum's zero value, which for the
    /// navigation variant is Next.
    /// </summary>
    public TEnumButtonID buttonID;
    #endregion

    #region Constructor
    public BaseMVCUIEventButtonPressed() : base(false) { }
    public BaseMVCUIEventButtonPressed(TEnumButtonID buttonID) : base(false) { this.buttonID = buttonID; }
    #endregion
  }
}
