/*
 * Holds public references to seven GameObjects, two of them weapons, with no behaviour of its own.
 */
using System;

[Serializable]
public class EquipmentControl : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject mWep1;
    public UnityEngine.GameObject mWep2;
    public UnityEngine.GameObject mArm;
    public UnityEngine.GameObject mBot;
    public UnityEngine.GameObject mAcc;
    public UnityEngine.GameObject mTrn;
    public UnityEngine.GameObject mPet;
}
