/*
 * While the private _disableTransform flag is on, ToolDisableTransform marks the transform
 * NotEditable and moves it back to its kept position on each Update. When the flag is off, the
 * flags are cleared and the object moves freely. Turning the flag back on keeps the object where
 * it was moved, and destroying the component clears the hide flags.
 */
using System.Reflection;

using UnityEngine;

using Xunit;

namespace FenleVo.SeltetraUnity.Tests
{
  public class ToolDisableTransformTests
  {
    [Fact]
    public void lockedTransformIsPutBackAndUnlockedOneFollowsTheObject()
    {
      GameObject gameObject = new GameObject("level");
      gameObject.transform.position = new Vector3(1F, 2F, 3F);
      ToolDisableTransform tool = gameObject.AddComponent<ToolDisableTransform>();
      gameObject.SendMessage("Reset");
      Assert.Equal(HideFlags.NotEditable, gameObject.transform.hideFlags);

      // Moving to (5,5,5) and sending Update must put the object back at the (1,2,3) it had at
      // Reset.
      gameObject.transform.position = new Vector3(5F, 5F, 5F);
      gameObject.SendMessage("Update");
      Assert.Equal(new Vector3(1F, 2F, 3F), gameObject.transform.position);

      // The inspector's checkbox, as the engine's serialization would set it.
      FieldInfo disableTransform = typeof(ToolDisableTransform).GetField("_disableTransform", BindingFlags.Instance | BindingFlags.NonPublic);
      disableTransform.SetValue(tool, false);
      gameObject.SendMessage("Update");
      Assert.Equal(HideFlags.None, gameObject.transform.hideFlags);
      gameObject.transform.position = new Vector3(7F, 0F, 0F);
      gameObject.SendMessage("Update");
      disableTransform.SetValue(tool, true);
      gameObject.SendMessage("Update");
      // Because (7,0,0) holds after relocking, the kept position followed the object during the
      // unlocked Update.
      Assert.Equal(new Vector3(7F, 0F, 0F), gameObject.transform.position);
      Assert.Equal(HideFlags.NotEditable, gameObject.transform.hideFlags);

      Object.Destroy(tool);
      // Destroying the component must undo the NotEditable flag it set.
      Assert.Equal(HideFlags.None, gameObject.transform.hideFlags);
      Object.Destroy(gameObject);
    }
  }
}
