<?xml version="1.0"?>
<!-- Stand-in for the Silverlight SDK's code generator: InitializeComponent and a field per x:Name. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text" />
  <xsl:param name="file" />
  <xsl:param name="assembly" />
  <xsl:param name="entry" />
  <xsl:variable name="class" select="/*/@x:Class" />
  <xsl:variable name="name" select="substring-after($class, '.')" />

  <xsl:template name="type">
    <xsl:if test="starts-with(namespace-uri(), 'clr-namespace:')">
      <xsl:value-of select="concat(substring-before(concat(substring-after(namespace-uri(), 'clr-namespace:'), ';'), ';'), '.')" />
    </xsl:if>
    <xsl:value-of select="local-name()" />
  </xsl:template>

  <xsl:template match="/">using System.Windows;
using System.Windows.Controls;

namespace <xsl:value-of select="substring-before($class, '.')" />
{
    partial class <xsl:value-of select="$name" />
    {<xsl:for-each select="//*[@x:Name]">
        internal <xsl:call-template name="type" /><xsl:text xml:space="preserve"> </xsl:text><xsl:value-of select="@x:Name" />;</xsl:for-each>

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new System.Uri("/<xsl:value-of select="$assembly" />;component/<xsl:value-of select="$file" />", System.UriKind.Relative));<xsl:for-each select="//*[@x:Name]">
            this.<xsl:value-of select="@x:Name" /> = (<xsl:call-template name="type" />)this.FindName("<xsl:value-of select="@x:Name" />");</xsl:for-each>
        }
    }<xsl:if test="$class = $entry">

    internal static class SilverlightApp
    {
        private static void Main()
        {
            Silverlight.Plugin.Run(new <xsl:value-of select="$name" />());
        }
    }</xsl:if>
}
</xsl:template>

</xsl:stylesheet>
