/*
 * Empty UI model that only serves to satisfy BaseMVCUIController's model constraint.
 */
using UnityEngine;

namespace FenleVo.SeltetraUnity
{
  public class BaseMVCUIModel : BaseMVCModel
  {
  }
}
