/*
 * Dresses an enemy model from PlayerPrefs keys prefixed with Enemy, each holding an index into one
 * of the inspector arrays. SelectedPlayer runs in Start and again every frame, so changes to those
 * keys show up with no other call. For beards, hairs and moustaches it hides every object and then
 * shows only the indexed one. For gloves, shoes, tattoos and trunks it swaps material textures,
 * and it tints the skin, hair, moustache and beard materials.
 */
using UnityEngine;

public class EnemySelected : MonoBehaviour
{


    public GameObject[] beards;
    public GameObject[] hairs;
    public GameObject[] moustaches;

    public Texture[] glovesTexture;
    public Texture[] trunk_tex;
    public Texture[] backtatoo_tex;
    public Texture[] shouldertatoo_tex;
    public Texture[] chesttatoo_tex;
    public Texture[] shoes_tex;

    public Material gloves;
    public Material shoes;
    public Material backtatoo_mat;
    public Material shouldertatoo_mat;
    public Material leftshoulder_mat;
    public Material chesttatoo_mat;
    public Material trunk_mat;

    public Color[] skincolor;
    public Color[] moustachecolor;
    public Color[] haircolor;
    public Color[] beardcolor;

    public Material hair;
    public Material moustache;
    public Material beard;
    public Material[] skin;

    // Use this for initialization
    void Start()
    {
        SelectedPlayer();
    }

    // Update is called once per frame
    void Update()
    {
        SelectedPlayer();
    }

    void SelectedPlayer()
    {
        foreach (GameObject beardobject in beards)
        {
            beardobject.SetActive(false);
        }
        // A missing key reads as 0, so the first element of each array is the default. Each array
        // must hold an element at whatever index its key stores.
        beards[PlayerPrefs.GetInt("Enemybeardselected")].SetActive(true);




        foreach (GameObject hairobject in hairs)
        {
            hairobject.SetActive(false);
        }
        hairs[PlayerPrefs.GetInt("Enemyhairselected")].SetActive(true);



        foreach (GameObject moustacheobject in moustaches)
        {
            moustacheobject.SetActive(false);
        }
        moustaches[PlayerPrefs.GetInt("Enemymoustacheselected")].SetActive(true);


        gloves.mainTexture = glovesTexture[PlayerPrefs.GetInt("Enemygolvesselected")];
        // Every material in skin gets the same color. Material objects are changed in place, so
        // every renderer that shares them changes as well.
        for (int i = 0; i < skin.Length; i++)
        {
            skin[i].color = skincolor[PlayerPrefs.GetInt("Enemyskinselected")];
        }

        hair.color = haircolor[PlayerPrefs.GetInt("Enemyhaircolor")];
        moustache.color = moustachecolor[PlayerPrefs.GetInt("Enemymoustachecolor")];
        beard.color = beardcolor[PlayerPrefs.GetInt("Enemybeardcolor")];

        shoes.mainTexture = shoes_tex[PlayerPrefs.GetInt("Enemyshoesselected")];
        backtatoo_mat.mainTexture = backtatoo_tex[PlayerPrefs.GetInt("EnemybackTatooSelected")];
        chesttatoo_mat.mainTexture = chesttatoo_tex[PlayerPrefs.GetInt("EnemychestTatooSelected")];
        shouldertatoo_mat.mainTexture = shouldertatoo_tex[PlayerPrefs.GetInt("EnemyshoulderTatooSelected")];
        // Both shoulder materials take their texture from the same stored index.
        leftshoulder_mat.mainTexture = shouldertatoo_tex[PlayerPrefs.GetInt("EnemyshoulderTatooSelected")];
        trunk_mat.mainTexture = trunk_tex[PlayerPrefs.GetInt("EnemyTrunkSelected")];



    }

}
