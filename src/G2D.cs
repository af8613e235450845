/*
 * Plots one or two numeric series as line charts over a labelled 5-by-5 grid inside a WinForms
 * user control. PlotGrafico2D stores the series and computes a shared y range. It then draws the
 * grid and lines onto an off-screen bitmap the size of the panel and sets that bitmap as the
 * panel's background image. Resizing the panel replots the stored series, and the context menu
 * copies the current bitmap to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ModeloDinamicoCarga
{
	public delegate void CortarPontos(Point indices);
	public class G2D : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem mnAreaTransferencia;
		private System.Windows.Forms.ContextMenu ctmenu;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// When true, the x labels run from 0.00 to 1.00 in steps of 0.20 instead of from xmin to
		/// xmax; the grid lines are the same either way.
		/// </summary>
		public bool pu = false;

		private Graphics G;
		private double [][] myvetor;
		/// <summary>
		/// Set by PlotGrafico2D and read by VgX and VgY; dx and dy hold the drawable width and
		/// height in pixels, not step sizes.
		/// </summary>
		private double ymax,ymin,xmax,xmin,dx,dy;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctmenu = new System.Windows.Forms.ContextMenu();
			this.mnAreaTransferencia = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// ctmenu
			// 
			this.ctmenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnAreaTransferencia});
			// 
			// mnAreaTransferencia
			// 
			this.mnAreaTransferencia.Index = 0;
			this.mnAreaTransferencia.Text = "Enviar figura para Area de Transferencia";
			this.mnAreaTransferencia.Click += new System.EventHandler(this.mnAreaTransferencia_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.ContextMenu = this.ctmenu;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(201, 201);
			this.panel1.TabIndex = 0;
			this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
			// 
			// G2D
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.panel1);
			this.Name = "G2D";
			this.Size = new System.Drawing.Size(201, 201);
			this.ResumeLayout(false);

		}
		#endregion

		public G2D()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Plota a grade do grafico 2D....
		/// </summary>
		private void plotgrid(ref Graphics G,Pen p)
		{
			double dx=(panel1.Width)/5f;
			double dy=(panel1.Height)/5f;
			double dyy=(this.ymax-this.ymin)/5;
			SolidBrush b=new SolidBrush(Color.DarkGray);
			Font f=new Font("arial",8);
			for(int i=0;i<=5;i++)
			{
				double yy=this.ymin+i*dyy;
				G.DrawLine(p,0,(float)(i*dy),this.panel1.Width,(float)(i*dy));
				// Labels count upward from the bottom: i=0 puts ymin at the bottom edge, while
				// line i is drawn i*dy from the top. Because the spacing is even, the labels still
				// sit on grid lines.
				G.DrawString(yy.ToString("0.00"),f,b,new PointF(0,(float)(panel1.Height-i*dy)));
			}
			if(pu)
			{
				double dxx=0.20;
				for(int i=0; i<=5;i++)
				{
					double xx=i*dxx;
					G.DrawLine(p,(float)(i*dx),0,(float) (i*dx),this.panel1.Height);
					G.DrawString(xx.ToString("0.00"),f,b,new PointF((float)(i*dx-28),panel1.Height-18));
				}
			}
			else
			{
				double dxx=(this.xmax-this.xmin)/5;
				for(int i=0; i<=5;i++)
				{
					double xx=this.xmin+i*dxx;
					G.DrawLine(p,(float)(i*dx),0,(float) (i*dx),this.panel1.Height);
					G.DrawString(xx.ToString("0.00"),f,b,new PointF((float)(i*dx-30),panel1.Height-18));
				}
			}
			f.Dispose();
			b.Dispose();
		}
		/// <summary>
		/// Plota o grafico 2D
		/// </summary>
		public void PlotGrafico2D(params double [][] Vetor) 
		{
			myvetor=Vetor;
			Bitmap buffer=new Bitmap(panel1.Width,panel1.Height);
			G=Graphics.FromImage(buffer);
			G.Clear(this.BackColor);
			Pen p=new Pen(Color.LightYellow,0.5f);

			xmin=0;
			// xmax is the point count, so the last index maps just short of the right edge; for
			// example, 5 points on a 200-pixel panel land at x=0, 40, 80, 120 and 160.
			xmax=Vetor[0].Length;
			ymax=0;
			ymin=0;
			dx=panel1.Width;
			// The 2% margin keeps the bottom of the curve off the panel edge; VgY maps ymax to
			// the top edge and ymin to the full drawable height, 0.98*Height.
			dy=panel1.Height-panel1.Height*0.02;
		
			// Only the first two arrays set the range and are drawn; any further arrays are not
			// used.
			GetMinMax(Vetor[0],out ymin,out ymax);
			if(Vetor.Length>1)
			{
				double a=Double.MaxValue;
				double b=Double.MinValue;
				GetMinMax(Vetor[1],out a,out b);
				ymin=Math.Min(ymin,a);
				ymax=Math.Max(ymax,b);
			}
			// A flat series has no range; widen it by one each way so the line sits mid-height.
			if(ymax==ymin)
			{
				ymax+=1;
				ymin-=1;
			}
		
			////	Draw the grid
			p.Dispose();
			p=new Pen(Color.LightGray,0.5f);
			plotgrid(ref G,p);
		
			////	Draw the first series
			p.Dispose();
			p=new Pen(Color.Blue,2);
			for(int I=1;I<Vetor[0].Length;I++)
			{
				// Each value is shifted by ymin before mapping, so ymin lands at dy near the
				// bottom and ymax at 0.
				G.DrawLine(p,(float) VgX(I-1),(float)VgY(Vetor[0][I-1]-ymin),(float)VgX(I),(float)VgY(Vetor[0][I]-ymin));

			}
			if(Vetor.Length>1)
			{
				p.Dispose();
				p=new Pen(Color.Red,1.5f);
				for(int I=1;I<Vetor[1].Length;I++)
				{
					G.DrawLine(p,(float) VgX(I-1),(float)VgY(Vetor[1][I-1]-ymin),(float)VgX(I),(float)VgY(Vetor[1][I]-ymin));

				}
			}
			// The panel paints its background image itself, so the chart redraws without a Paint
			// handler.
			this.panel1.BackgroundImage=buffer;
			p.Dispose();
			G.Dispose();
		}

		private void GetMinMax(double[] Val,out double min,out double max)
		{
			min=Double.MaxValue;
			max=Double.MinValue;
			for(int I=0;I<Val.Length;I++)
			{
				// An empty array leaves min at MaxValue and max at MinValue.
				min= Val[I]<min? Val[I]:min;
				max= Val[I]>max? Val[I]:max;
			}

		}
		private double VgX(double x) 
		{
			return (x/(xmax-xmin))*dx;
		}
		private double VgY(double y) 
		{
			// PlotGrafico2D widens a flat range, so ymax-ymin is never zero here.
			return dy*(1-(y/(ymax-ymin)));
		}

		private void LimparGrafico(ref Graphics mG)
		{
			Pen p=new Pen(System.Drawing.Color.LightGray,2.5f);
			
			mG.DrawLine(p,0,0,100,100);
			mG.Dispose();
		}

		private void panel1_SizeChanged(object sender, EventArgs e)
		{
			// Replots only once a first plot has stored data.
			if(myvetor!=null)
				this.PlotGrafico2D(myvetor);
		}

		private void mnAreaTransferencia_Click(object sender, EventArgs e)
		{
			// Before the first plot there is no image, so nothing is copied.
			if(this.panel1.BackgroundImage!=null)
				Clipboard.SetImage(this.panel1.BackgroundImage);
		}
	}
}
