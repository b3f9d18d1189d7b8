/*
 * Click-to-move control over boxes tagged "Kutu". Start gathers them and moves the "oyuncu" object
 * to the box at (0,0). Each click raycasts from the main camera, and the hit object's x and z pick
 * the target in Git. Git accepts only a step of one unit along one axis from the previous box. It
 * then restores the old box's material, highlights the target's neighbours and the target, and
 * moves the player there. oncekiKutu and CivardakiKutular carry this state between calls.
 */
using UnityEngine;

public class FareTik : MonoBehaviour 
{

    #region Degiskenler özel
    /// <summary>
    /// Static and cleared in Start, so every instance shares one list and the last Start refills
    /// it.
    /// </summary>
    public static System.Collections.Generic.List<GameObject> Kutular = new System.Collections.Generic.List<GameObject>();
    public static System.Collections.Generic.List<GameObject> CivardakiKutular = new System.Collections.Generic.List<GameObject>();

    private GameObject oyuncu;
    private GameObject oncekiKutu;
    #endregion
    #region Değişkenler
    /// <summary>
    /// Index 0 is the plain material, 1 marks the current box and 2 marks neighbours; Git needs all
    /// three.
    /// </summary>
    public Material[] materyaller;
    #endregion

    #region MonoBehaviour
    void Start()
    {
        //Kutu objelerini yukle
        oyuncu = GameObject.Find("oyuncu");
        Kutular.Clear();
        CivardakiKutular.Clear();
        foreach (GameObject kutu in GameObject.FindGameObjectsWithTag("Kutu"))
        {
            Kutular.Add(kutu);
        }
        print(Kutular.Count + " kutu bulundu!");
        // The first call has no oncekiKutu, so the distance check is skipped and the box at (0,0)
        // is accepted wherever the player was.
        Git(0,0);

    }
	
	void Update () 
	{
        //Eğer dokunulursa
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                GameObject dokunulanKutu = hit.transform.gameObject;
                
                // The int cast truncates toward zero, so x 2.7 becomes 2; Git then needs a box at
                // exactly that whole value.
                Git((int)dokunulanKutu.transform.position.x, (int)dokunulanKutu.transform.position.z);
            }
        }
	}
    #endregion

    #region method

    public void CivardakiKutulariSifirla()
    {
        foreach (GameObject k in CivardakiKutular)
        {
            k.renderer.material = materyaller[0];
        }
        CivardakiKutular.Clear();
    }

    public void Git(int X, int Z)
    {
        GameObject gidilecekKutu = null;
        //GidilecekKutuyu bul
        foreach (GameObject k in Kutular)
        {
            // Exact float equality, so only boxes placed on whole coordinates can ever be chosen.
            if (k.transform.position.x == X)
            {
                if (k.transform.position.z == Z)
                {
                    gidilecekKutu = k;
                    break;
                }
            }
        }

        if (gidilecekKutu == null)
            return;

        //Eğer bir önceki kutu seçili ise, iki kutu arasındaysak uzak kutulara gitmemeli
        if (oncekiKutu != null)
        {
            float fark_x = oncekiKutu.transform.position.x - gidilecekKutu.transform.position.x;
            float fark_z = oncekiKutu.transform.position.z - gidilecekKutu.transform.position.z;
            //eğer tek yönlülerde gitmiyosak
            if (fark_x != 0 && fark_z != 0)
            {
                // Diagonal step: both differences are nonzero.
                return;
            }
            // Farther than one cell, e.g. from (1,1) to (1,3) gives fark_z -2; a difference of 0
            // on both axes, re-selecting the same box, passes.
            if (Mathf.Abs(fark_x) > 1 || Mathf.Abs(fark_z) > 1)
            {
                return;
            }
            oncekiKutu.renderer.material = materyaller[0];
        }

        // Old neighbour highlights are cleared before the new ones are set.
        CivardakiKutulariSifirla();
        //Yanındaki kutulari belirle
        foreach (GameObject k in Kutular)
        {
            //eğer taram(X,Z + 1)
            if (k.transform.position.x == X && Mathf.Abs(k.transform.position.z - Z) == 1)
            {
                // Same x and z differing by exactly 1; the target itself, with difference 0, is
                // never added.
                CivardakiKutular.Add(k);
                k.renderer.material = materyaller[2];
            }
            //eğer taram(X + 1,Z)
            else if (k.transform.position.z == Z && Mathf.Abs(k.transform.position.x - X) == 1)
            {
                CivardakiKutular.Add(k);
                k.renderer.material = materyaller[2];
            }

        }
        //oyuncuyu hareket ettir
        Vector3 hedefKordinat = gidilecekKutu.transform.position + new Vector3(0f, oyuncu.transform.position.y, 0f);
        // Target height is the box's y plus the player's current y, so the player keeps its offset
        // above the boxes.
        StartCoroutine(Hareketlendirme.Hareket(oyuncu.transform, oyuncu.transform.position, hedefKordinat, 0.3f, false, true));
        gidilecekKutu.renderer.material = materyaller[1];
        // Remembered for the next distance check and for restoring its material.
        oncekiKutu = gidilecekKutu;
    }

    #endregion
}
