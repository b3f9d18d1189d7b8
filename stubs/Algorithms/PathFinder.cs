// Stand-in for the Algorithms path finder library that Dusman calls: an A* search on a byte grid, where
// 0 blocks a cell and any other value is open.
using System.Collections.Generic;

namespace Algorithms
{
	public enum HeuristicFormula { Manhattan }

	public struct Point
	{
		public int X, Y;

		public Point(int x, int y) { X = x; Y = y; }
	}

	public struct PathFinderNode
	{
		public int X, Y;
	}

	public class PathFinder
	{
		static readonly int[,] duzYonler = { { 1, 0 }, { -1, 0 }, { 0, 1 }, { 0, -1 } };
		static readonly int[,] caprazYonler = { { 1, 0 }, { -1, 0 }, { 0, 1 }, { 0, -1 }, { 1, 1 }, { 1, -1 }, { -1, 1 }, { -1, -1 } };

		readonly byte[,] izgara;
		public bool Diagonals = true;
		public HeuristicFormula Formula = HeuristicFormula.Manhattan;

		public PathFinder(byte[,] grid)
		{
			izgara = grid;
		}

		/// <summary>
		/// The cells from start to end, both included, or null where there is no path.
		/// </summary>
		public List<PathFinderNode> FindPath(Point start, Point end)
		{
			int en = izgara.GetLength(0), boy = izgara.GetLength(1);
			int[,] maliyet = new int[en, boy];
			Point[,] onceki = new Point[en, boy];
			for (int x = 0; x < en; x++)
				for (int y = 0; y < boy; y++)
					maliyet[x, y] = int.MaxValue;

			int[,] yonler = Diagonals ? caprazYonler : duzYonler;
			PriorityQueue<Point, int> kuyruk = new PriorityQueue<Point, int>();
			maliyet[start.X, start.Y] = 0;
			kuyruk.Enqueue(start, Tahmin(start, end));

			while (kuyruk.TryDequeue(out Point p, out _))
			{
				if (p.X == end.X && p.Y == end.Y)
					return Yol(onceki, start, end);

				for (int i = 0; i < yonler.GetLength(0); i++)
				{
					Point n = new Point(p.X + yonler[i, 0], p.Y + yonler[i, 1]);
					if (n.X < 0 || n.Y < 0 || n.X >= en || n.Y >= boy || izgara[n.X, n.Y] == 0)
						continue;
					int yeni = maliyet[p.X, p.Y] + 1;
					if (yeni >= maliyet[n.X, n.Y])
						continue;
					maliyet[n.X, n.Y] = yeni;
					onceki[n.X, n.Y] = p;
					kuyruk.Enqueue(n, yeni + Tahmin(n, end));
				}
			}
			return null;
		}

		static int Tahmin(Point a, Point b)
		{
			return System.Math.Abs(a.X - b.X) + System.Math.Abs(a.Y - b.Y);
		}

		static List<PathFinderNode> Yol(Point[,] onceki, Point start, Point end)
		{
			List<PathFinderNode> yol = new List<PathFinderNode>();
			Point p = end;
			while (true)
			{
				yol.Insert(0, new PathFinderNode { X = p.X, Y = p.Y });
				if (p.X == start.X && p.Y == start.Y)
					return yol;
				p = onceki[p.X, p.Y];
			}
		}
	}
}
