/*
 * Enemy that chases the player on the box grid. Each enemy registers in the static Dusmanlar list
 * and dies when the box under it is gone, respawning at its start after 3 s. It kills the player
 * on contact and, every 1.5 s, steps one cell along a path found by PathFinder.
 */
using UnityEngine;
using System.Collections.Generic;
using Algorithms;

public class Dusman : MonoBehaviour {
	public static List<MonoBehaviour> Dusmanlar = new List<MonoBehaviour>();
	Vector3 baslangicKonumu;
	Vector3 konum;
	/// <summary>
	/// Walkability grid rebuilt on each move: 1 means passable, 0 means blocked.
	/// </summary>
	byte[,] Kutular = new byte[20,20];
	float gecenZaman;
	
	public bool Oldu = false;
	public float OluGececekZaman = 3;
	
	public bool SprtieOynat = false;

	// Use this for initialization
	void Start ()
	{
		Dusmanlar.Add(this);
		baslangicKonumu = transform.position;
		konum = baslangicKonumu;
	}
	
	// Update is called once per frame
	void Update () {
		if(Oyuncu.Sahip.OyunBitti)
			return;
		
		if(Oldu)
		{
			OluGececekZaman -= Time.deltaTime;
			if(OluGececekZaman <= 0)
			{
				Oldu = false;
				transform.position = baslangicKonumu;
				Ses.Dirilme();
			}
			return;
		}
		
		// No box at this cell means the enemy has fallen, so it drops 10 units and waits out the
		// respawn timer.
		if(Asama.Kutular[Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.z)] == null)
		{
			Oldu = true;
			OluGececekZaman = 3;
			Vector3 ykonum = transform.position + new Vector3(0,-10,0);
			StartCoroutine(
				Hareketlendirme.Hareket(transform, transform.position, ykonum, 0.55f)
			);
			Ses.DusmanOlme();
			return;
		}
		
		// Eger oyuncu ile dusman hizalanmis ise
		if(!Oyuncu.Sahip.Oldu)
		{
			// Doubling before rounding compares half-unit cells; for example, x values of 3.1 and
			// 3.2 both give 6.
			if( Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.x * 2) ==
				Mathf.RoundToInt(gameObject.transform.position.x * 2) )
			{
				if( Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.z * 2) ==
					Mathf.RoundToInt(gameObject.transform.position.z * 2) )
				{
					Oyuncu.Sahip.Oldur("DUSMAN");
					return;
				}
			}
		}
		
		gecenZaman += Time.deltaTime;
		
		if(gecenZaman > 1.5f)
		{
			gecenZaman = 0;
			Hareket();
		}
	}
	
	void Hareket()
	{
		try
		{
			for(int x=0;x<20;x++)
			for(int y=0;y<20;y++)
			{
				Kutular[x,y] = 0;
				if(Asama.Kutular[x,y] != null)
				{
					Kutular[x,y] = 1;
				}
				if(Asama.Nesneler[x,y] != null)
				{
					// A cell holding any pickup or hazard is blocked even if a box is there.
					Kutular[x,y] = 0;
				}
			}
			
			foreach(MonoBehaviour mb in Dusmanlar)
			{
				if(mb != this)
				{
					// Other enemies' target cells are blocked so that two enemies don't step into
					// the same one.
					Kutular[Mathf.RoundToInt(((Dusman)mb).konum.x), Mathf.RoundToInt(((Dusman)mb).konum.z)] = 0;
				}
			}
			
			// The player's cell is forced open so that a path to it can exist.
			Kutular[Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.x),Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.z)] = 1;
			
			PathFinder pf = new PathFinder(Kutular);
			pf.Diagonals = false;
			pf.Formula = HeuristicFormula.Manhattan;
			
			List<PathFinderNode> nodes = pf.FindPath(
				new Point(Mathf.RoundToInt(transform.position.x),Mathf.RoundToInt(transform.position.z)),
				new Point(Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.x),Mathf.RoundToInt(Oyuncu.Sahip.gameObject.transform.position.z))
			);
			
			if(nodes == null)return;
			// With one node or none there is no next cell, so the enemy stays where it is.
			if(nodes.Count<= 1) return;
			
			PathFinderNode node = nodes[1];
			
			// Height comes from the box at the target cell so the enemy stands on top of it.
			konum = new Vector3(node.X, Asama.Kutular[node.X, node.Y].transform.position.y, node.Y);
			
			StartCoroutine(
				Hareketlendirme.Hareket(transform, transform.position, konum, 0.5f)
			);
			
			// Hareket edecek yer
			if(SprtieOynat == true)
			{
				GameObject ikinci = transform.GetChild(0).gameObject;
				Animator anim = ikinci.GetComponent<Animator>();
				
				// Diagonals are off, so each step changes only x or z and one facing animation is
				// chosen.
				Vector3 fark = konum - transform.position;
				
				if(fark.x > 0)
				{
					anim.Play("kk-sag");
				}
				if(fark.x < 0)
				{
					anim.Play("kk-sol");
				}
				if(fark.z > 0)
				{
					anim.Play("kk-arka");
				}
				if(fark.z < 0)
				{
					anim.Play("kk-on");
				}
			}else
			{
				GetComponentInChildren<Animator>().Play("ZIPLA");
			}
		}
		catch
		{}
	}
	
	public void HareketBitti()
	{
	}
	
	public static void HerkesBaslangicKonumuna()
	{
		foreach(Dusman d in Dusmanlar)
		{
			d.transform.position = d.baslangicKonumu;
		}
	}
}
