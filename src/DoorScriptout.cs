using UnityEngine;

// Opens outward: the other way from DoorScript.
public class DoorScriptout : DoorScript
{
    protected override float angle => -90f;
}
