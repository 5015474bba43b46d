/*
 * Static flag shared across scenes without any instance, raised by TurnOnParameterA and cleared by
 * TurnOffParameterA.
 */
using UnityEngine;

public class ParameterManager : MonoBehaviour
{
    public static bool parameterA;

    public static void TurnOnParameterA()
    {
        parameterA = true;
    }

    public static void TurnOffParameterA()
    {
        parameterA = false;
    }
}
