/*
 * Serializable set of gun spread values: current spread, its limits, and per-second growth and
 * decrease rates.
 */
using System;
using UnityEngine;

[Serializable]
public class spreading
{
    public float spread = 20.0F;
    public float maxSpread = 60.0F;	 	//////////////gun spread limits
    public float minSpread = 20.0F;
    public float spreadPerSecond = 30.0F;	//////////spreading metrics
    public float decreasePerSecond = 25.0F;
}
