/*
 * Scrolls the renderer's main texture each frame by scrollDir times elapsed game time.
 */
using UnityEngine;
using System;

[Serializable]
public class scrollTexture : MonoBehaviour
    {
		public Vector2 scrollDir;
        public void Update()
        {
			GetComponent<Renderer>().material.mainTextureOffset = scrollDir * Time.time;
        }
        public void Main()
        {
        }
	}
