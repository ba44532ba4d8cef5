using BepInEx;
using BepInEx.Logging;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LogoChanger
{
    [BepInPlugin("org.bepinex.plugins.logochanger", "Logo Changer", "1.0.0")]
    public class Logo : BaseUnityPlugin
    {
        private bool UseMod = true;
        private static GameObject LogoObject;
        private Texture2D texture;
        private Sprite sprite;

        private void Awake()
        {
            // The path is relative to the process working directory, so this only finds the file
            // when the game is launched from its install folder.
            if (!File.Exists("BepInEx/plugins/logo.png"))
            {
                Logger.Log(LogLevel.Error, "No custom logo found. Using default logo.");
                UseMod = false;
                return;  // If no custom logo is present, end the Awake method early.
            }

            // Load our image logo.
            byte[] fileData = File.ReadAllBytes("BepInEx/plugins/logo.png");
            // The starting size is a placeholder; LoadImage replaces it with the image's own size,
            // so 1000 by 394 only remains if the bytes fail to load.
            texture = new Texture2D(1000, 394);
            texture.LoadImage(fileData); // Load into the texture; this resizes it to the image's dimensions.
            // Pivot at the centre and 100 pixels per unit; the rect covers the whole loaded
            // texture.
            sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100.0f);
        }

        /// <summary>
        /// Runs every frame on the start scene, so the sprite is put back whenever the game resets
        /// it.
        /// </summary>
        private void Update()
        {
            if (UseMod == false)
                return; // Skip this update if the mod is disabled.
            if (SceneManager.GetActiveScene().name != "start")
                return;  // Skip this update if we are on the wrong scene, we only want the start screen

            // Find our logo object
            LogoObject = GameObject.Find("/GuiRoot/GUI/StartGui/Menu/LOGO");
            if (LogoObject == null)
                return;  // Not shown yet, or hidden.
            
            // If we aren't using the right sprite, update it!
            if (LogoObject.GetComponent<Image>().sprite != this.sprite)
            {
                LogoObject.GetComponent<Image>().sprite = this.sprite;
            }
        }
    }
}
