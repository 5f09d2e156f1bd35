<?xml version="1.0"?>
<!-- Stand-in for the Silverlight SDK's markup compile: from each XAML, the partial class's x:Name fields and
     InitializeComponent, which loads the XAML resource onto the component. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text"/>
  <xsl:param name="namespace"/>
  <xsl:param name="assembly"/>
  <xsl:param name="path"/>
  <xsl:template match="/*">namespace <xsl:value-of select="$namespace"/>
{
    partial class <xsl:value-of select="substring-after(@x:Class, concat($namespace, '.'))"/>
    {
<xsl:for-each select="//*[@x:Name]">        internal System.Windows.Controls.<xsl:value-of select="concat(local-name(), ' ', @x:Name)"/>;
</xsl:for-each>
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/<xsl:value-of select="$assembly"/>;component/<xsl:value-of select="$path"/>", System.UriKind.Relative));
<xsl:for-each select="//*[@x:Name]">            this.<xsl:value-of select="@x:Name"/> = (System.Windows.Controls.<xsl:value-of select="local-name()"/>)this.FindName("<xsl:value-of select="@x:Name"/>");
</xsl:for-each>        }
    }
}
</xsl:template>
</xsl:stylesheet>
