using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace ModeloDinamicoCarga
{
	/// <summary>
	/// Abre um G2D numa janela: "Example.exe [pu] 1,3,2,5 [2,2,4,1]", cada argumento uma serie.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			G2D g=new G2D();
			g.Dock=DockStyle.Fill;
			if(args.Length>0 && args[0]=="pu")
			{
				g.pu=true;
				args=args.Skip(1).ToArray();
			}
			Form f=new Form();
			f.Text="G2D";
			f.Controls.Add(g);
			g.PlotGrafico2D(args.Select(a=>a.Split(',').Select(x=>double.Parse(x,CultureInfo.InvariantCulture)).ToArray()).ToArray());
			Application.Run(f);
		}
	}
}
