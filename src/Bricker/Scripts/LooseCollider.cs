/*
 * Anything entering this trigger plays the loss sound at the camera and loads the Game Over scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LooseCollider : MonoBehaviour
{
    [SerializeField] AudioClip audio;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("Trigger!");

        AudioSource.PlayClipAtPoint(audio, Camera.main.transform.position);

        SceneManager.LoadScene("Game Over");
    }
}
