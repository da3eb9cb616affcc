/*
 * Holds a static scene build index that lasts across scene loads.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Index : MonoBehaviour {
    public class GlobalVariables {
        public static int currentscene;
    }
}
