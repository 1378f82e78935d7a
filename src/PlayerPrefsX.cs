/*
 * Empty MonoBehaviour; its only method, Main, does nothing.
 */
using UnityEngine;
using System;

	[Serializable]
	public class PlayerPrefsX : MonoBehaviour
    {
		public void Main()
        {
        }
    }
