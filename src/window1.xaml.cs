/*
 * Shows a spinning 3D logo and closes the whole app on any key, mouse button or noticeable mouse
 * move. On load it textures the logo from an embedded PNG, keeps the window on top, hooks the
 * input handlers and starts an endless rotation. A 12-second timer started in the constructor then
 * replaces that rotation with one using a new random axis and direction.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;
using System.Reflection;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace mivaNor
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>

    public partial class Window1 : Window
    {
        private DispatcherTimer timer;
        /// <summary>
        /// Stays false until the first MouseMove records a reference position.
        /// </summary>
        private Boolean isActive = false;
        private System.Windows.Point mousePosition;

        public Window1()
        {
            InitializeComponent();
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(12);
            timer.Tick += new EventHandler(timer_Tick);
            timer.IsEnabled = true;

        }
        private void PhotoStack_KeyDown(object sender, KeyEventArgs e)
        {
            //exit the screensaver
            Application.Current.Shutdown();
        }

        private void PhotoStack_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //exit the screensaver
            Application.Current.Shutdown();
        }

        private void PhotoStack_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point curMousePos = e.MouseDevice.GetPosition(this);

            if (isActive == false) //on load mouse will be moved
            {
                mousePosition = curMousePos;
                isActive = true;
            }
            else
            {
                // Movement is measured from the first recorded point, not from the previous event,
                // so small moves add up: from (100,100), a move to (105,112) differs by 12 on Y
                // and exits.
                if (Math.Abs(mousePosition.X - curMousePos.X) > 10 ||
                Math.Abs(mousePosition.Y - curMousePos.Y) > 10)
                {
                    Application.Current.Shutdown();
                }
            }

        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();


            Stream logoStream = assembly.GetManifestResourceStream("mivaNor.pit.png");
            PngBitmapDecoder pngDecoder = new PngBitmapDecoder(logoStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
            // The PNG's first frame becomes the image of the ImageBrush inside the DiffuseMaterial
            // resource "logoMaterial"; the cast requires the resource to have exactly this shape.
            ImageBrush pitLogo = (ImageBrush)((DiffuseMaterial)this.Resources["logoMaterial"]).Brush;
            pitLogo.ImageSource = pngDecoder.Frames[0];

            this.Topmost = true;


            this.MouseMove += new MouseEventHandler(PhotoStack_MouseMove);
            this.MouseDown += new MouseButtonEventHandler(PhotoStack_MouseDown);
            this.KeyDown += new KeyEventHandler(PhotoStack_KeyDown);

            System.Random dice = new Random(DateTime.Now.Second);
            // Seconds 31 to 59 give a positive turn, seconds 0 to 30 a negative one.
            int dirRand = (DateTime.Now.Second) > 30 ? 1 : -1;
            DoubleAnimation rotate = new DoubleAnimation(dirRand * 360, TimeSpan.FromSeconds(8));
            rotate.RepeatBehavior = RepeatBehavior.Forever;
            // Next(2) yields 0 or 1, so the axis is one of (0,0,1), (1,0,1), (0,1,1) or (1,1,1).
            axisanglerotation.Axis = new Vector3D(dice.Next(2), dice.Next(2), 1);
            axisanglerotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, rotate);

        }

        /// <summary>
        /// Every 12 seconds a new animation is begun on the same angle property, replacing the
        /// running one, so direction and axis can change while the spin continues.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            System.Random dice = new Random(DateTime.Now.Second);
            int dirRand = (DateTime.Now.Second) > 30 ? 1 : -1;
            DoubleAnimation rotate = new DoubleAnimation(dirRand * 360, TimeSpan.FromSeconds(8));
            rotate.RepeatBehavior = RepeatBehavior.Forever;
            axisanglerotation.Axis = new Vector3D(dice.Next(2), dice.Next(2), 1);
            axisanglerotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, rotate);

        }
    }
}
