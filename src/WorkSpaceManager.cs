/*
 * Picks one background at random when the scene starts, activating the floor and enabling the
 * image at the same index. images needs an entry for every index of floors. SetBackgrounds does
 * the same from paired BackgroundSet entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class WorkSpaceManager : MonoBehaviour
{
    //背景セット
    public class BackgroundSet
    {
        public GameObject floor;
        public Image image;
    }
    public BackgroundSet[] backgrouds;

    public GameObject[] floors;

    public Image[] images;

    void Start()
    {
        SetBackground();
    }

    void Update()
    {

    }

    private void SetBackground()
    {
        int index = UnityEngine.Random.Range(0, floors.Length);

        floors[index].SetActive(true);
        images[index].enabled = true;
    }

    private void SetBackgrounds()
    {
        int index = UnityEngine.Random.Range(0, backgrouds.Length);

        backgrouds[index].floor.SetActive(true);
        backgrouds[index].image.enabled = true;
    }
}
