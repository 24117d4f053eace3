/*
 * Clears every saved PlayerPrefs key once, when this component's object first starts.
 */
using UnityEngine;

[System.Serializable]
public class DeleteAllPrefs : MonoBehaviour {

	public string Attention = string.Empty;

	public void Start() {
        PlayerPrefs.DeleteAll();
    }
}
