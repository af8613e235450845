using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ModeloDinamicoCarga
{
	public class G2DTests
	{
		static readonly double[] A={1,3,2,5};

		// The figure on show: the bitmap that PlotGrafico2D leaves behind the control's panel.
		static Bitmap Figura(G2D g)
		{
			return (Bitmap)g.Controls[0].BackgroundImage;
		}

		// The first row that holds a pixel of the colour, or -1.
		static int Topo(Bitmap b,Color c)
		{
			for(int y=0;y<b.Height;y++)
				for(int x=0;x<b.Width;x++)
					if(b.GetPixel(x,y).ToArgb()==c.ToArgb())
						return y;
			return -1;
		}

		[Fact]
		public void UmaSerieEmAzulAteOTopo()
		{
			G2D g=new G2D();
			g.PlotGrafico2D(A);
			Bitmap b=Figura(g);
			Assert.Equal(g.Controls[0].Size,b.Size);
			Assert.InRange(Topo(b,Color.Blue),0,2);
			Assert.Equal(-1,Topo(b,Color.Red));
			// A flat series is drawn across the middle.
			g.PlotGrafico2D(new double[]{2,2,2,2});
			b=Figura(g);
			Assert.InRange(Topo(b,Color.Blue),b.Height*0.4,b.Height*0.6);
		}

		[Fact]
		public void DuasSeriesNaMesmaEscalaVertical()
		{
			G2D g=new G2D();
			g.PlotGrafico2D(A,new double[]{-10,10,-10,10});
			Bitmap b=Figura(g);
			Assert.InRange(Topo(b,Color.Red),0,2);
			// The first series' maximum, 5, sits a quarter of the way down the scale from -10 to 10.
			Assert.InRange(Topo(b,Color.Blue),b.Height*0.2,b.Height*0.3);
		}

		[Fact]
		public void PuMudaOsRotulosDoEixoX()
		{
			G2D g=new G2D();
			g.PlotGrafico2D(A);
			Bitmap semPu=Figura(g);
			g.pu=true;
			g.PlotGrafico2D(A);
			Bitmap comPu=Figura(g);
			bool difere=false;
			for(int y=0;y<comPu.Height;y++)
				for(int x=0;x<comPu.Width;x++)
					difere|=comPu.GetPixel(x,y)!=semPu.GetPixel(x,y);
			Assert.True(difere);
		}

		[Fact]
		public void RedimensionarPlotaDeNovoNoNovoTamanho()
		{
			G2D g=new G2D();
			g.PlotGrafico2D(A);
			Bitmap antes=Figura(g);
			g.Size=new Size(301,251);
			Bitmap depois=Figura(g);
			Assert.NotSame(antes,depois);
			Assert.Equal(g.Controls[0].Size,depois.Size);
			Assert.NotEqual(antes.Size,depois.Size);
			Assert.InRange(Topo(depois,Color.Blue),0,2);
		}

		[Fact]
		public void MenuEnviaAFiguraParaAAreaDeTransferencia()
		{
			G2D g=new G2D();
			MenuItem item=g.Controls[0].ContextMenu.MenuItems[0];
			Clipboard.SetText("texto");
			item.PerformClick();
			Assert.Equal("texto",Clipboard.GetText());
			g.PlotGrafico2D(A);
			item.PerformClick();
			Assert.True(Clipboard.ContainsImage());
		}
	}
}
